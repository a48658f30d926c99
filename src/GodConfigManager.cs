/*
 * Packs named config files and Lua sources into two serialized byte arrays at edit time, then
 * unpacks them at runtime. SetConfigAssets and SetLuaAssets write each entry as a name followed by
 * its content through ProtoHelper. Init starts a fiber that first reads the config entries into
 * configMap, then hands every Lua source to LuaManager and has it append them. The getters only
 * find data after InitConfig has run, since configMap starts empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.main;
using bralania.god.common;
using bralania.god.basal;
using System.Diagnostics;

/// JSON配置数据管理类
public class GodConfigManager : MonoBehaviour, ConfigManager
{
    /// 静态配置文件个数
    public int configNum;
    /// 静态Lua源文件个数
    public int luaNum;

    [HideInInspector] [SerializeField] // [HideInInspector] 在Inspector面板不显示该属性
    private byte[] configData; // 配置文件二进制数据

    [HideInInspector] [SerializeField] // [HideInInspector] 在Inspector面板不显示该属性
    private byte[] luaData; // Lua源文件二进制数据

    ///根据配置名字得到配置数据
    private Dictionary<string, byte[]> configMap = new Dictionary<string, byte[]>();

    /// <summary>
    /// Returns at once; the result is marked succeeded only after the fiber has read both arrays.
    /// </summary>
    CResult ConfigManager.Init() {
        var result = new SimpleCResult();
        God.RunFiber(DoInit(result), 0);
        return result;
    }
    /// <summary>
    /// Decodes the stored bytes as UTF-8 and returns null for an unknown name.
    /// </summary>
    string ConfigManager.GetConfigText( string name ){
        byte[] value;
        if (configMap.TryGetValue(name, out value)) {
            return System.Text.Encoding.UTF8.GetString(value);
        }
        return null;
    }
    byte[] ConfigManager.GetConfigBytes( string name ){
        byte[] value;
        if (configMap.TryGetValue(name, out value)) {
            return value;
        }
        return null;
    }

    /// Editor工具调用
    public void SetConfigAssets(ICollection<TextAsset> configAssetList) {
        // Entries are written into a scratch buffer of 5 * 1024 * 1024 bytes, then copied into an
        // array trimmed to the bytes actually written.
        var bytes = new byte[5 * 1024 * 1024];
        var index = 0;
        foreach (var configAsset in configAssetList) {
            UnityEngine.Debug.Log("Config ---->>> " + configAsset.name);
            index += ProtoHelper.WriteString(configAsset.name, bytes, index);
            index += ProtoHelper.WriteBytes(configAsset.bytes, 0, bytes, index, configAsset.bytes.Length);
        }
        configData = new byte[index];
        System.Buffer.BlockCopy(bytes, 0, configData, 0, index);
        configNum = configAssetList.Count;
    }

    /// Editor工具调用
    public void SetLuaAssets(ICollection<TextAsset> configTextList) {
        var bytes = new byte[5 * 1024 * 1024];
        var index = 0;
        foreach (var configText in configTextList) {
            UnityEngine.Debug.Log("Lua ---->>> " + configText.name);
            index += ProtoHelper.WriteString(configText.name, bytes, index);
            // Unlike config entries, Lua content is stored as a string, so InitLua must read it
            // back with ReadString rather than ReadBytes.
            index += ProtoHelper.WriteString(configText.text, bytes, index);
        }
        luaData = new byte[index];
        System.Buffer.BlockCopy(bytes, 0, luaData, 0, index);
        luaNum = configTextList.Count;
    }

    private IEnumerator DoInit(SimpleCResult result) {
        yield return InitConfig();
        yield return InitLua();
        result.SetSucceed();
    }

    /// 读取JSON配置文件
    private IEnumerator InitConfig() {
        var readed = 0;
        // Each loop step consumes one name field and one content field, and readed advances by the
        // byte counts ProtoHelper returns.
        while ( readed < configData.Length) {
            string name;//文件名
            readed += ProtoHelper.ReadString(configData, readed, out name);
            byte[] bytes;//文件内容
            readed += ProtoHelper.ReadBytes(configData, readed, out bytes);
            // A repeated name overwrites the earlier entry.
            configMap[name] = bytes;
        }
        configData = null;
        yield break;
    }

    /// 读取Lua源文件
    private IEnumerator InitLua() {
        var readed = 0;
        while (readed < luaData.Length) {
            string name;
            readed += ProtoHelper.ReadString(luaData, readed, out name);
            string text;
            readed += ProtoHelper.ReadString(luaData, readed, out text);
            // Replace removes every occurrence, so a name such as "ui/main.lua" becomes "ui/main".
            name = name.Replace(".lua", string.Empty);
            LuaManager.Ins.AddLuaSrc(name, text);
        }
        luaData = null;
        yield return CommonUtil.InvokeAsync(() => {
            var sw = Stopwatch.StartNew();
            LuaManager.Ins.AppendSrcs();
            sw.Stop();
            UnityEngine.Debug.LogWarning("加载Lua源码用时 -->> " + sw.ElapsedMilliseconds + " 毫秒\n");
        });
    }

}
