/*
 * A small swfobject: embedSWF(url, id, width, height, version, expressInstall, flashvars, params,
 * attributes, callback) puts an <object> for the Flash movie in place of the element with that id;
 * getObjectById(id) returns it.
 */
var swfobject = (function () {
    function quote(text) {
        return String(text).replace(/&/g, "&amp;").replace(/"/g, "&quot;").replace(/</g, "&lt;");
    }
    function query(values) {
        var parts = [];
        for (var key in values) {
            if (values.hasOwnProperty(key)) {
                parts.push(encodeURIComponent(key) + "=" + encodeURIComponent(values[key]));
            }
        }
        return parts.join("&");
    }
    function embedSWF(swfUrl, replaceElemId, width, height, version, expressInstall, flashvars, params, attributes, callback) {
        var element = document.getElementById(replaceElemId);
        var id = (attributes && attributes.id) || replaceElemId;
        if (!element) {
            if (callback) { callback({ success: false, id: id, ref: null }); }
            return;
        }
        var html = '<object type="application/x-shockwave-flash" id="' + quote(id) + '" data="' + quote(swfUrl) +
            '" width="' + quote(width) + '" height="' + quote(height) + '">' +
            '<param name="movie" value="' + quote(swfUrl) + '" />';
        params = params || {};
        for (var name in params) {
            if (params.hasOwnProperty(name)) {
                html += '<param name="' + quote(name) + '" value="' + quote(params[name]) + '" />';
            }
        }
        if (flashvars) {
            html += '<param name="flashvars" value="' + quote(query(flashvars)) + '" />';
        }
        html += element.innerHTML + '</object>';
        var holder = document.createElement("div");
        holder.innerHTML = html;
        var movie = holder.firstChild;
        element.parentNode.replaceChild(movie, element);
        if (callback) { callback({ success: true, id: id, ref: movie }); }
    }
    function getObjectById(id) {
        return document.getElementById(id);
    }
    return { embedSWF: embedSWF, getObjectById: getObjectById };
})();
