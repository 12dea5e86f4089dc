-- 码表结构：主键 ID 为从 1 开始的整数，Code 为编码文本。
-- 表名和字段名与“参数设置”里的默认值相同；改了名字时在“参数设置”里一并修改。
CREATE TABLE CodeTable (ID INTEGER PRIMARY KEY, Code TEXT NOT NULL);
