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

function GeneralModel:GetUpStarCostNum_1013000001_1(star)
    return star * 10
end

function GeneralModel:GetUpStarCostNum_1013000002_0(star)
    return star * 1000
end

function GeneralModel:GetUpStarCostNum_1013000002_1(star)
    return star * 10
end

function GeneralModel:GetUpStarCostNum_1013000003_0(star)
    return star * 1000
end

function GeneralModel:GetUpStarCostNum_1013000003_1(star)
    return star * 10
end

function GeneralModel:GetUpStarCostNum_1013000004_0(star)
    return star * 1000
end

function GeneralModel:GetUpStarCostNum_1013000004_1(star)
    return star * 10
end
