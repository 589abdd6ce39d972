CREATE TABLE Customer (CustomerId int PRIMARY KEY, CustomerCode nvarchar(50), CustomerName nvarchar(50));
CREATE PROCEDURE usp_SelectCustomer AS SELECT CustomerId, CustomerCode, CustomerName FROM Customer;
