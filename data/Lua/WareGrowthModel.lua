-- 装备成长: 强化, 升星, 附魔的消耗与经验, 函数名以装备的 ItemID 结尾
WareGrowthModel = {}

function WareGrowthModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

-- 六件装备 (1052000001 - 1052000006) 用同一套公式
for itemID = 1052000001, 1052000006 do
    WareGrowthModel["GetStrengthenCost_" .. itemID] = function(self, strengthLevel)
        return (strengthLevel + 1) * 1000
    end
    WareGrowthModel["GetUpgradeStarCost_" .. itemID] = function(self, exp)
        return exp * 10
    end
    WareGrowthModel["GetUpgradeStarDiamondCost_" .. itemID] = function(self, exp)
        return exp
    end
    WareGrowthModel["GetEnchantingCoinCost_" .. itemID] = function(self, exp)
        return exp * 10
    end
    WareGrowthModel["GetEnchantingDiamondCost_" .. itemID] = function(self, exp)
        return exp
    end
    WareGrowthModel["GetNextMaxQualityExp_" .. itemID] = function(self, magicalLevel)
        return (magicalLevel + 1) * 100
    end
    WareGrowthModel["GetNextMaxStarLevelExp_" .. itemID] = function(self, star)
        return (star + 1) * 100
    end
end
