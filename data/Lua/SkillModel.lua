-- 技能: 解锁等级, 描述和伤害计算, 函数名以技能的 ItemID 结尾
SkillModel = {}

function SkillModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function SkillModel:GetSatisfyLevel_1015000001(skillLevel)
    return skillLevel
end

function SkillModel:GetEffectDesc_1015000001(level)
    return "造成" .. (level * 10) .. "点伤害"
end

function SkillModel:GetBubbleDesc_1015000001(level)
    return "普攻"
end

function SkillModel:CountTargetHarm_1015000001(firer, bout)
    return 10
end

function SkillModel:CountDamageFactor_1015000001(skill)
    return 100
end

function SkillModel:CountDamageAdded_1015000001(skill)
    return 0
end

function SkillModel:CountDamage_1015000001(firer, bout, hitType)
    return 10
end

function SkillModel:CountCure_1015000001(firer, bout)
    return 0
end

function SkillModel:GetUpgradeCostNum_1015000001_0(level)
    return level * 100
end

function SkillModel:GetSatisfyLevel_1015000002(skillLevel)
    return skillLevel
end

function SkillModel:GetEffectDesc_1015000002(level)
    return "刺穿前排, 造成" .. (level * 20) .. "点伤害"
end

function SkillModel:GetBubbleDesc_1015000002(level)
    return "突刺伤害 + 20"
end

function SkillModel:GetUpgradeCostNum_1015000002_0(level)
    return level * 100
end
