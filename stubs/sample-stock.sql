-- Sample products and batches (stand-in for the stock module). Dates are dd/MM/yyyy text,
-- set from today so that the batches are in date; batch B100 has expired and is never sold.
insert or ignore into mediList (prodId, medicine, company, hsnCode, compose) values
  ('prod1', 'PARACETAMOL 500 TAB', 'SAMPLE LABS', '3004', 'PARACETAMOL 500MG'),
  ('prod2', 'FEVERCARE 500 TAB', 'OTHER LABS', '3004', 'PARACETAMOL 500MG'),
  ('prod3', 'COUGH SYRUP 100ML', 'SAMPLE LABS', '3004', 'N.A');
insert or ignore into stockDetails (stockId, prodId, batchNo, rackNo, mfgDate, expDate, itemUnit, prodMrp, saleRate, taxPercent, itemStock, rtlStock, itemType, itemSubType) values
  ('stk1', 'prod1', 'B101', 'R1', strftime('%d/%m/%Y', 'now', '-6 months'), strftime('%d/%m/%Y', 'now', '+6 months'), 10, '50.00', '45.00', '12', 2, 5, 'STRIP', 'TAB'),
  ('stk2', 'prod1', 'B102', 'R1', strftime('%d/%m/%Y', 'now', '-2 months'), strftime('%d/%m/%Y', 'now', '+18 months'), 10, '52.00', '48.00', '12', 10, 0, 'STRIP', 'TAB'),
  ('stk3', 'prod1', 'B100', 'R1', strftime('%d/%m/%Y', 'now', '-2 years'), strftime('%d/%m/%Y', 'now', '-1 months'), 10, '50.00', '45.00', '12', 4, 0, 'STRIP', 'TAB'),
  ('stk4', 'prod2', 'F201', 'R2', strftime('%d/%m/%Y', 'now', '-3 months'), strftime('%d/%m/%Y', 'now', '+3 months'), 10, '40.00', '38.00', '12', 6, 3, 'STRIP', 'TAB'),
  ('stk5', 'prod3', 'S301', 'R3', strftime('%d/%m/%Y', 'now', '-1 months'), strftime('%d/%m/%Y', 'now', '+2 years'), 1, '95.00', '90.00', '18', 12, 0, 'BOTTLE', 'BOTTLE');
