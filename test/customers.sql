INSERT INTO Customer VALUES (2, 'B&200', 'Second'), (1, 'A-100', 'First');
