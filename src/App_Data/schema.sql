CREATE TABLE userTable (email nvarchar PRIMARY KEY NOT NULL, fname nvarchar, lname nvarchar, password nvarchar, question nvarchar, answer nvarchar, photo nvarchar);
CREATE TABLE Post (Id integer PRIMARY KEY AUTOINCREMENT, email nvarchar, content nvarchar, likes int NOT NULL);
CREATE TABLE Friend (Id integer PRIMARY KEY AUTOINCREMENT, email nvarchar, friend nvarchar);
