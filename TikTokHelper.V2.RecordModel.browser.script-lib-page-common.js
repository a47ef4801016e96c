// 录制页面公共脚本（script-lib-page-common）：无内容
