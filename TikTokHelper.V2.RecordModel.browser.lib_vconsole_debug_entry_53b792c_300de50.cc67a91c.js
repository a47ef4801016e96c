// 录制页面公共脚本（lib_vconsole_debug_entry_53b792c_300de50.cc67a91c）：无内容
