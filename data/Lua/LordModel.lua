-- 君主: 升星消耗, 函数名以君主的 ItemID 和消耗的序号结尾
LordModel = {}

function LordModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function LordModel:GetUpStarCostNum_1021000001_0(star)
    return star * 1000
end

function LordModel:GetUpStarCostNum_1021000001_1(star)
    return star * 10
end
