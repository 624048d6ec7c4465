-- 故障処理作業.mdb（1件分の入力値。Access の代わりに SQLite で作る空のひな形）
CREATE TABLE T_故障処理作業 (項目名 TEXT, 値 TEXT);
CREATE TABLE T_故障処理作業明細 (リスト名 TEXT, 行 INT, 項目名 TEXT, 値 TEXT);
