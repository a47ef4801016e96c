// 录制页面公共脚本（script-common-01-bridge）：无内容
