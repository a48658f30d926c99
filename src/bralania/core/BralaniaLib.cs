using bralania.core;

namespace bralania.core 
{
    // 函数库导入
    public static class BralaniaLib {
    	
    	// stub to link the BralaniaLibLinker at build-time
    	public static void Import(string className) {}
    	
    }
    
}
