-- 怪物: GetModel_ 加怪物 ItemID 给出该怪物的属性表
MonsterModel = {}

function MonsterModel:New()
    local o = {}
    for k, v in pairs(self) do
        o[k] = v
    end
    return o
end

function MonsterModel:GetModel_1028000001()
    return {
        Name = "强盗",
        Desc = "拦路的强盗",
        Quality = "WHITE",
        Level = 1,
        InitStar = 1,
        Gender = "MALE",
        FightAdept = "OUTPUT",
        AvatarHeight = 200,
        ShowBloods = "false",
        AvatarList = { "WHITE", "1001" },
        SkillInfoList = { { Alias = "SKILL_ATTACK", Priority = 1 } },
    }
end

function MonsterModel:GetModel_1028000002()
    return {
        Name = "图腾神兽",
        Desc = "守护秘境的神兽",
        Quality = "PURPLE",
        Level = 20,
        InitStar = 3,
        Gender = "MALE",
        FightAdept = "OUTPUT",
        AvatarHeight = 300,
        ShowBloods = "true",
        AvatarList = { "PURPLE", "1001" },
        SkillInfoList = { { Alias = "SKILL_ATTACK", Priority = 1 } },
    }
end
