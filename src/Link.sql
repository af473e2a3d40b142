create table tab_Link (LinkID integer primary key autoincrement, Url text, Encoding text, Title text, AddTime date, CurTitle text, Baidu text, Type text);
create table tab_Add (AddID integer primary key autoincrement, AddUrl text, AddTime date, Type text, BeInsert text default '0');
