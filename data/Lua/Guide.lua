-- 引导: 是否满足开始条件, 函数名以引导 ID 结尾
Guide = {}

function Guide:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function Guide:Satisfy_1(param)
    return false
end
