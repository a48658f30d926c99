/*
 * Registers Lua source with the LuaManager singleton and compiles it with AppendSrcs. It then
 * builds objects through LoadLuaClass and NewObject and reads their fields or calls their
 * functions with a C# result type. Sources must be appended before their class is loaded. The
 * tests expect three failures to surface in C# as exceptions: an error raised in a script
 * function, a New that returns nothing, and source that fails to parse.
 */
using System;
using bralania.core;
using bralania.god.battle;
using LuaInterface;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        [Fact]
        public void LuaClassFromSourceGivesObjectsWhoseVarsAndFunctionsComeNarrowed()
        {
            LuaManager.Ins.AddLuaSrc("TestGrowthModel", @"
TestGrowthModel = {}
TestGrowthModel.__index = TestGrowthModel
function TestGrowthModel:New()
    local o = { Level = 12, Name = '成长', AvatarList = { 'a1', 'a2' } }
    setmetatable(o, self)
    return o
end
function TestGrowthModel:GetMaxExp_1001(n) return self.Level * 1000 * n end
function TestGrowthModel:GetTopLevel_1001() return 59.9 end
");
            LuaManager.Ins.AppendSrcs();

            LuaObject model = LuaManager.Ins.LoadLuaClass("TestGrowthModel").NewObject();

            Assert.Equal(12, model.GetVar<int>("Level"));
            Assert.Equal("成长", model.GetVar<string>("Name"));
            // A field the table lacks reads as the type's default, 0 here.
            Assert.Equal(0, model.GetVar<int>("Missing"));
            Assert.Equal(new[] { "a1", "a2" }, model.GetVar<LuaTable>("AvatarList").ToArray<string>());
            // GetMaxExp_1001 returns Level times 1000 times n, so 12 × 1000 × 2 = 24000.
            Assert.Equal(24000L, model.CallFunc<long>("GetMaxExp_1001", 2));
            // The script returns 59.9 and the int result is expected to be 60, so the conversion
            // rounds rather than truncates.
            Assert.Equal(60, model.CallFunc<int>("GetTopLevel_1001"));
        }

        [Fact]
        public void ScriptErrorsReachTheCaller()
        {
            LuaManager.Ins.AddLuaSrc("TestFailing", @"
TestFailing = {}
function TestFailing:New() return self end
function TestFailing:Cost_1() error('no cost') end
TestNoNew = {}
function TestNoNew:New() end
");
            LuaManager.Ins.AppendSrcs();
            LuaObject failing = LuaManager.Ins.LoadLuaClass("TestFailing").NewObject();

            LuaScriptException e = Assert.Throws<LuaScriptException>(() => failing.CallFunc<int>("Cost_1"));
            Assert.Contains("TestFailing", e.Message);
            Assert.Contains("no cost", e.Message);
            // TestNoNew's New returns nil, which NewObject reports with this plain Exception
            // rather than a LuaScriptException.
            Assert.Equal("创建Lua对象失败!!", Assert.Throws<Exception>(() => LuaManager.Ins.LoadLuaClass("TestNoNew").NewObject()).Message);

            LuaManager.Ins.AddLuaSrc("TestBroken", "TestBroken = = {}");
            // The broken source is accepted by AddLuaSrc and fails only when AppendSrcs compiles
            // it.
            Assert.Throws<LuaScriptException>(() => LuaManager.Ins.AppendSrcs());
        }

        [Fact]
        public void ScriptsReadGameObjectsThroughTheirRegisteredWraps()
        {
            LuaManager.Ins.AddLuaSrc("TestBoutModel", @"
TestBoutModel = {}
function TestBoutModel:New() return self end
function TestBoutModel:TimesLeft(bout) return bout.maxAttackTimes - bout.currAttackTimes end
");
            LuaManager.Ins.AppendSrcs();
            LuaObject model = LuaManager.Ins.LoadLuaClass("TestBoutModel").NewObject();
            // The script subtracts currAttackTimes from maxAttackTimes of the bout passed in; for
            // a bout created with 3 the difference is expected to be 3.
            Assert.Equal(3, model.CallFunc<int>("TimesLeft", FireBout.Create(null, null, 3)));
        }
    }
}
