#!/bin/bash
# Drives the site over HTTP as a browser does: copies src/ to a temporary folder, starts it with start.sh
# on a free port, runs the checks, prints "N passed, N failed" and ends the servers it started.
cd "$(dirname "$0")/.."
WORK=$(mktemp -d)
cp -r src "$WORK/site"
rm -rf "$WORK/site/App_Data" "$WORK/site/UploadFiles"
PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
BASE=http://127.0.0.1:$PORT
JAR=$WORK/cookies
OUT=$WORK/page
bash start.sh "$PORT" "$WORK/site" > "$WORK/site.log" 2>&1 &
SITE_PID=$!
trap 'kill $SITE_PID; wait $SITE_PID; rm -rf "$WORK"' EXIT
pass=0 fail=0

# get PAGE: fetches PAGE into $OUT, following redirects
get() { curl -s -L -b "$JAR" -c "$JAR" "$BASE/$1" > "$OUT"; }
# post NAME=VALUE...: submits the form of the page last fetched with its hidden fields, as a browser does (POST_AS=-F for a file)
post() {
    local as=${POST_AS:---data-urlencode} args=() url tag f
    url=$(sed -n 's/.*<form method="post" action="\([^"]*\)".*/\1/p' "$OUT" | sed 's/&amp;/\&/g')
    for tag in $(grep -o '<input type="hidden"[^>]*>' "$OUT" | tr ' ' '\n' | grep -E '^(name|value)='); do
        case $tag in name=*) f=${tag:6:-1};; value=*) args+=("$as" "$f=${tag:7:-1}");; esac
    done
    for f in "$@"; do args+=("$as" "$f"); done
    curl -s -L -b "$JAR" -c "$JAR" "${args[@]}" "$BASE/$url" > "$OUT"
}
# check NAME PATTERN [1]: the page last fetched holds PATTERN (with 1: does not)
check() {
    grep -q -- "$2" "$OUT"
    if [ $? -eq "${3:-0}" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi
}

for i in $(seq 60); do curl -sf -o /dev/null "$BASE/Login.aspx" && break; sleep 1; done

# Sign-in
curl -s -o /dev/null -w '%{redirect_url}' "$BASE/ComClassManage.aspx" > "$OUT"
check "unsigned request goes to the login page" "Login.aspx?ReturnUrl=%2fComClassManage.aspx"
get ""
post txt_UserName=admin txt_Password=wrong btnLogin=登录
check "wrong password is refused" "用户名或密码错误"
post txt_UserName=admin txt_Password=admin888 btnLogin=登录
check "signed in, the guide shows its links" 'href="AddComChild.aspx"'
get Login.aspx
post txt_UserName=admin txt_Password=admin888 btnLogin=登录
check "signed in at the login page itself, the guide opens" 'href="AddComChild.aspx"'

# Component classes
get AddComClass.aspx
post txt_Name=工具组 txt_OrderNum=1 txt_Remark=第一类 btnSave=添加分类组件
check "a class is added" "添加成功"
get AddComClass.aspx
check "the next form suggests the next order" 'value="2" name="txt_OrderNum"'
post txt_Name=表单组 txt_OrderNum=2 txt_Remark=第二类 btnSave=添加分类组件
get ComClassManage.aspx
check "both classes are listed" "工具组.*第一类"
check "both classes are listed" "表单组.*第二类"
get "AddComClass.aspx?menu=edit&id=1"
post txt_Name=工具组改 txt_OrderNum=1 txt_Remark=第一类 btnSave=修改分类组件
get ComClassManage.aspx
check "an edited class is listed changed" "<td>1</td><td>工具组改</td>"

# Child components
get AddComChild.aspx
post ParentTitle=1 txt_Name=按钮 txt_OrderNum=1 txt_Remark=子类 btnSave=添加子类组件
check "an added child returns to the children's list" "添加成功');location.href='ComTypeManage.aspx'"
get ComTypeManage.aspx
check "a child is listed under its class" "按钮</td><td>工具组改"
get "AddComChild.aspx?menu=edit&id=3"
check "the edit form selects the child's class" 'selected="selected" value="1"'
post ParentTitle=2 txt_Name=按钮改 txt_OrderNum=1 txt_Remark=子类 btnSave=修改子类组件
get ComTypeManage.aspx
check "an edited child moves to the other class" "按钮改</td><td>表单组"
get "ComTypeManage.aspx?menu=delete&id=3"
check "a deleted child is gone" "按钮改" 1
get "ComTypeManage.aspx?menu=delete&id=99"
check "deleting a missing child fails" "操作失败"
get AddComChild.aspx
post ParentTitle=2 txt_Name=输入框 txt_OrderNum=2 txt_Remark=子类 btnSave=添加子类组件
get ComClassManage.aspx
check "deleting a class with children asks first" "id=2\" onclick=\"return confirm"
check "deleting a class without children asks nothing" "id=1\" onclick" 1
get "ComClassManage.aspx?menu=delete&id=2"
check "a deleted class is gone" "表单组" 1
get ComTypeManage.aspx
check "a deleted class's children are gone" "输入框" 1
get "ComClassManage.aspx?menu=delete&id=99"
check "deleting a missing class fails" "操作失败"

# Upload
printf 'upload test\n' > "$WORK/note.txt"
get "UserUpload.aspx?fileID=Pic"
POST_AS=-F post "FileUpload1=@$WORK/note.txt" Button1=上传
check "the upload fills the parent's field" "getElementById('txtPic').value='/UploadFiles/cut/[^']*\.txt'"
saved=$(grep -o "/UploadFiles/cut/[^']*" "$OUT")
cp "$WORK/site$saved" "$OUT"
check "the uploaded file is saved under the site's root" "^upload test$"
cp "$WORK/note.txt" "$WORK/note.aspx"
get "UserUpload.aspx?fileID=Pic"
POST_AS=-F post "FileUpload1=@$WORK/note.aspx" Button1=上传
check "a file the server would run is not saved" "getElementById('txtPic').value=''"

echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
