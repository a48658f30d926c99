-- 远征关卡奖励: 按玩家等级给出的金币数, 函数名以关卡的 ItemID 结尾
ExpLevelsAwardModel = {}

function ExpLevelsAwardModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function ExpLevelsAwardModel:GetCoinNum_1074000001(level)
    return level * 100
end
