-- 武将: 升星消耗, 函数名以武将的 ItemID 和消耗的序号结尾
GeneralModel = {}

function GeneralModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function GeneralModel:GetUpStarCostNum_1013000001_0(star)
    return star * 1000
end
