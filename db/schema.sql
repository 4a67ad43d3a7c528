CREATE TABLE pdf (customer NVARCHAR(100), pdf IMAGE, date NVARCHAR(30));
CREATE TABLE diskpdf (customer NVARCHAR(100), pdf IMAGE, date NVARCHAR(30), cdate NVARCHAR(30));
CREATE TABLE spec (user_num NVARCHAR(50), user_name NVARCHAR(50), category NVARCHAR(50), product NVARCHAR(50),
    maker NVARCHAR(50), model NVARCHAR(100), serial NVARCHAR(100), size NVARCHAR(50), storeddate NVARCHAR(30),
    photoafter NVARCHAR(200), processerase NVARCHAR(50), regdate NVARCHAR(30), workorder NVARCHAR(50),
    palettelabel NVARCHAR(50), bank NVARCHAR(50), rack NVARCHAR(50), seq NVARCHAR(10));
CREATE TABLE MODEL (name NVARCHAR(100), process NVARCHAR(50));
