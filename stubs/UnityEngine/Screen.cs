// Stands in for Unity's Screen, Input, SystemInfo, Resources and LayerMask: a fixed 1280x720 screen, an
// idle mouse, the machine's name and id, nothing to unload, and the built-in layer names.
using System;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public sealed class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        static Screen()
        {
            // Fixed at 1280x720, where Unity reports the actual screen or window size.
            width = 1280;
            height = 720;
        }
    }

    public sealed class Input
    {
        /// <summary>
        /// Never set, so it is always zero, where Unity gives the live mouse position.
        /// </summary>
        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// Always false whatever the name, where Unity reports real button presses.
        /// </summary>
        public static bool GetButtonDown(string buttonName)
        {
            return false;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return false;
        }

    }

    public sealed class SystemInfo
    {
        public static string deviceModel
        {
            get { return Environment.OSVersion.Platform + " " + Environment.MachineName; }
        }

        // 本机的稳定标识: 机器名与首个网卡地址
        public static string deviceUniqueIdentifier
        {
            get
            {
                string mac = "";
                try
                {
                    foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        string address = nic.GetPhysicalAddress().ToString();
                        if (address.Length > 0)
                        {
                            mac = address;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return Environment.MachineName + mac;
            }
        }
    }

    public sealed class Resources
    {
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }

    public class AsyncOperation : YieldInstruction
    {
    }

    public struct LayerMask
    {
        private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(names, layerName);
        }
    }
}
