-- 故障処理使用単価.mdb（内訳書の使用単価。Access の代わりに SQLite で作る空のひな形）
CREATE TABLE T_使用単価 (行 INT, 名称 TEXT, 形状 TEXT, 単位 TEXT, 数量 TEXT, 人数 TEXT, 単価 TEXT, 金額 TEXT, 施工区分 TEXT, 単価番号 TEXT, メンテコード TEXT, 西新宿対応 INT, 作業番号 TEXT);
