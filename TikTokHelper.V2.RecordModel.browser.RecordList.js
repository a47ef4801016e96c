// 录制列表：保存录制完成的片段
var RecordList = [];
function AddRecord(blob) { RecordList.push(blob); RecordManage.last = blob; }
