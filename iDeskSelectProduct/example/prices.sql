-- Prices of the example catalog's products, for a database made from fenvavik.sql
INSERT INTO Prices (CodigoProducto, PriceValue) VALUES ('ALB-20x20', 29.9), ('ALB-20x20', 24.5), ('ALB-30x30', 49), ('CAL-A3', 15.75), ('MUG-01', 9.95);
