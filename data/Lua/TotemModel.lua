-- 图腾: 升星与升品消耗, 函数名以图腾的 ItemID 和消耗的序号结尾
TotemModel = {}

function TotemModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function TotemModel:GetUpStarCostNum_1058000001_0(star)
    return star * 1000
end

function TotemModel:GetUpStarCostNum_1058000001_1(star)
    return star * 10
end

function TotemModel:GetUpQualityCostNum_1058000001_0(quality)
    return 5
end

function TotemModel:GetUpStarCostNum_1058000002_0(star)
    return star * 1000
end

function TotemModel:GetUpStarCostNum_1058000002_1(star)
    return star * 10
end

function TotemModel:GetUpQualityCostNum_1058000002_0(quality)
    return 5
end
