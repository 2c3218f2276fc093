-- The tables of CPMSR.sl3, created by the start when the database is missing.
-- Dates are dd/MM/yyyy text.
create table mediList (prodId text primary key, medicine text, company text, hsnCode text, compose text);
create table stockDetails (stockId text primary key, prodId text, batchNo text, rackNo text, mfgDate text, expDate text, itemUnit integer, prodMrp text, saleRate text, taxPercent text, itemStock integer, rtlStock integer, itemType text, itemSubType text);
create table customerDetails (custId text, custName text, custAddress text, custContact text, custGstin text, gstType text);
create table salesInfo (saleId text, custId text, dctrName text, saleDate text, taxAmount text, totalAmount text, dscAmount text, grandTotal text, paidAmnt text);
create table salesDetails (saleId text, stockId text, saleQuantity text, totalPrice text, taxPercent text, dscPercent text, taxIds text);
create table paymentDetails (paymentId integer primary key, inviceNo text, payAmount text, payDate text, payType text, payMode text, payRef text, bankName text, transType text);
create table taxSetting (taxId integer primary key, taxName text, taxPercent text);
create table productSetting (invAuto text, invPrefix text, unitData text, weightData text);
create table generalSettings (backupPath text, backupHour text, curName text, shopName text, shopAddress text, shopContact text, printerName text, paperName text);
insert into productSetting (invAuto, invPrefix, unitData, weightData) values ('False', '', '', '');
insert into generalSettings (backupPath, backupHour, curName, shopName, shopAddress, shopContact, printerName, paperName) values ('', '0', '', '', '', '', '', 'A4');
