-- 装备成长: 强化, 升星, 附魔的消耗与经验, 函数名以装备的 ItemID 结尾
WareGrowthModel = {}

function WareGrowthModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function WareGrowthModel:GetStrengthenCost_1052000001(strengthLevel)
    return strengthLevel * 100
end

function WareGrowthModel:GetUpgradeStarCost_1052000001(exp)
    return exp * 10
end

function WareGrowthModel:GetUpgradeStarDiamondCost_1052000001(exp)
    return exp
end

function WareGrowthModel:GetEnchantingCoinCost_1052000001(exp)
    return exp * 10
end

function WareGrowthModel:GetEnchantingDiamondCost_1052000001(exp)
    return exp
end

function WareGrowthModel:GetNextMaxQualityExp_1052000001(magicalLevel)
    return (magicalLevel + 1) * 100
end

function WareGrowthModel:GetNextMaxStarLevelExp_1052000001(star)
    return (star + 1) * 100
end
