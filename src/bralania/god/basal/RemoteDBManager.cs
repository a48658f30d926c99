/*
 * Caches server-side key/value settings locally, keyed by RemoteDBType. LoadRemoteDB requests the
 * given keys through ClientService.GetPairs, and RequestCallback merges the returned pairs into
 * the map. Reads come only from that map. ChangeRemoteDB writes the map first and pushes the new
 * value without waiting for a reply.
 */
using System.Collections.Generic;
using dto;

namespace bralania.god.basal {
    public class RemoteDBManager {
        public RemoteDBManager ()
        {
            DBMap = new Dictionary<RemoteDBType, string>();
        }

        private Dictionary<RemoteDBType,string> DBMap;
        private SimpleCResult<RemoteDBManager> loadResult;

        /// <summary>
        /// Each call replaces loadResult, so with two loads in flight only the latest result is
        /// ever completed. If the reply fails, the result is set to error.
        /// </summary>
        public CResult<RemoteDBManager> LoadRemoteDB(IEnumerable<RemoteDBType> dbTypes){
            loadResult = new SimpleCResult<RemoteDBManager>(this);

            DBKeyListDTO dto = new DBKeyListDTO();
            dto.keyList = new List<int>();
            foreach(RemoteDBType key in dbTypes){
                dto.keyList.Add((int)key);
            }

            God.GetService<bralania.god.server.ClientService>().GetPairs(dto,RequestCallback);

            return loadResult;
        }

        public bool HasRemoteDB(RemoteDBType key){
            return DBMap.ContainsKey(key);
        }

        /// <summary>
        /// A missing key returns string.Empty, the same as a stored empty value; use HasRemoteDB to
        /// tell them apart.
        /// </summary>
        public string GetRemoteDB(RemoteDBType key){
            string result;
            if(DBMap.TryGetValue(key, out result)){
                return result;
            }
            return string.Empty;
        }

        public void ChangeRemoteDB(RemoteDBType key,string value){
            // Skips the server write when the key already holds the same value, so repeated sets
            // send nothing.
            if(!HasRemoteDB(key) || GetRemoteDB(key) != value){
                DBMap[key] = value;

                // Null callback: the outcome of the write is never observed, and the local map
                // already holds the new value either way.
                God.GetService<bralania.god.server.ClientService>().PutPairs(Change2DBPairListDTO(key,value),null);
            }
        }

        private DBPairListDTO Change2DBPairListDTO(RemoteDBType key,string value){
            DBPairDTO marshal = new DBPairDTO();
            marshal.key = (int)key;
            marshal.value = value;
            return Change2DBPairListDTO(marshal);
        }

        private DBPairListDTO Change2DBPairListDTO(DBPairDTO dto){
            List<DBPairDTO> list = new List<DBPairDTO>();
            list.Add(dto);

            return Change2DBPairListDTO(list);
        }

        /// <summary>
        /// The overloads wrap one pair into a single-element list DTO.
        /// </summary>
        private DBPairListDTO Change2DBPairListDTO(List<DBPairDTO> list){
            return new DBPairListDTO {
                pairList = list
            };
        }

        private void RequestCallback(GodResponse response){
            if(response.Succeed){
                DBPairListDTO dto = response.GetDTO<DBPairListDTO>();

                if(dto.pairList != null){
                    foreach(DBPairDTO marshal in dto.pairList){
                        // Returned pairs overwrite matching keys and leave the others as they
                        // were; a null pairList still counts as success.
                        DBMap[(RemoteDBType)marshal.key] = marshal.value;
                    }
                }
                loadResult.SetSucceed();
                loadResult = null;
            } else {
                loadResult.SetError();
                loadResult = null;
            }
        }
    }
}
