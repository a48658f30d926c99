-- 成长组: 每个成长组的最大经验和等级上限, 函数名以成长组的 ItemID 结尾
GrowthModel = {}

function GrowthModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function GrowthModel:GetMaxExp_1003000001(level)
    return level * 100
end

function GrowthModel:GetTopLevel_1003000001(playerLevel)
    return playerLevel
end
