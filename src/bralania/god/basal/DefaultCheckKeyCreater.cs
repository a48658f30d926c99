/*
 * Builds a request's check key by joining session identity, request fields, a fixed key and every
 * parameter into one string, then returning the MD5 of its UTF-8 bytes. The order and text form of
 * each piece define the key, so changing either yields a different digest.
 */
using System.Text;
using bralania.god.common;
using System.Security.Cryptography;
using UnityEngine;
using dto;

namespace bralania.god.basal {
        public class DefaultCheckKeyCreater : CheckKeyCreater {
	
                public string Create(GodRequest request) {
                        StringBuilder xorbuilder = new StringBuilder();
                        xorbuilder.Append(God.OpenID);
                        xorbuilder.Append(God.GamesToken.OpenKey);
                        // Integer division: HandlerID 1203 appends "12" here and "1203" next,
                        // giving "121203".
                        xorbuilder.Append(request.HandlerID / 100);
                        xorbuilder.Append(request.HandlerID);
                        xorbuilder.Append(request.Time);
                        xorbuilder.Append(P_KEY);
                        xorbuilder.Append(request.RandomKey);
                        foreach (var p in request.ParamList) {
                                if (p is DTO) {
                                        xorbuilder.Append(GodDTOs.ToDTOString((DTO)p));
                                } else if (p is bool) {
                                        xorbuilder.Append((bool)p ? "true" : "false");
                                } else {
                                        xorbuilder.Append(p.ToString());
                                }
                        }
                        UTF8Encoding encoding = new UTF8Encoding();
                        var raw = xorbuilder.ToString();
                        var bys = encoding.GetBytes(raw);
                        var result = SecurityUtil.MD5(bys);
                        return result;
                }

                private static readonly string P_KEY = "YOUR_P_KEY";

        }

}
