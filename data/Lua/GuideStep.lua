-- 引导步骤: 是否满足开始条件与是否完成, 函数名以步骤 ID 结尾
GuideStep = {}

function GuideStep:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function GuideStep:Satisfy_1(param)
    return false
end

function GuideStep:Completed_1(param)
    return true
end
