// 录制器：把 #player 的画面录成片段
function Recorder(stream) { this.chunks = []; this.rec = new MediaRecorder(stream); var c = this.chunks; this.rec.ondataavailable = function (e) { c.push(e.data); }; }
Recorder.prototype.start = function () { this.rec.start(); };
Recorder.prototype.pause = function () { this.rec.pause(); };
Recorder.prototype.stop = function (done) { this.rec.onstop = done; this.rec.stop(); };
