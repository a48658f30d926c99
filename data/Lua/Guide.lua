-- 引导: 是否满足开始条件, 函数名以引导 ID 结尾
Guide = {}

function Guide:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

-- 开场剧情(含取名后的剧情组 2)结束, 玩家回到庄园时开始
function Guide:Satisfy_1(param)
    return param:JudgeDramaFinished(2) and param:JudgeInManor()
end
