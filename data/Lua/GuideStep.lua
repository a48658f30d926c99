-- 引导步骤: 是否满足开始条件与是否完成, 函数名以步骤 ID 结尾
GuideStep = {}

function GuideStep:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

-- 1 点击征战建筑, 2 选择关卡, 3 挑战, 4 英雄上阵, 5 开始战斗
function GuideStep:Satisfy_1(param)
    return param:JudgeInManor()
end

function GuideStep:Completed_1(param)
    return false
end

function GuideStep:Satisfy_2(param)
    return param:JudgeViewOpened("CAMPAIGN_VIEW")
end

function GuideStep:Completed_2(param)
    return false
end

function GuideStep:Satisfy_3(param)
    return param:JudgeViewOpened("CHALLENGE_VIEW")
end

function GuideStep:Completed_3(param)
    return false
end

function GuideStep:Satisfy_4(param)
    return param:JudgeViewOpened("FORMATION_VIEW")
end

function GuideStep:Completed_4(param)
    return param:JudgeHasFormationed(1021000001)
end

function GuideStep:Satisfy_5(param)
    return param:JudgeHasFormationed(1021000001)
end

function GuideStep:Completed_5(param)
    return false
end
