-- Log table and the two procedures that Service1 calls through DAL.
CREATE TABLE IF NOT EXISTS TPA_ServiceLog (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  RequestUri VARCHAR(500),
  RequestMessage LONGTEXT,
  ResMessage LONGTEXT
);
DELIMITER //
CREATE OR REPLACE PROCEDURE sp_TPA_InsertServiceLog(RequestUri VARCHAR(500), RequestMessage LONGTEXT)
BEGIN
  INSERT INTO TPA_ServiceLog (RequestUri, RequestMessage) VALUES (RequestUri, RequestMessage);
  SELECT LAST_INSERT_ID();
END//
CREATE OR REPLACE PROCEDURE SP_UpdateLogs(Id INT, ResMessage LONGTEXT)
BEGIN
  UPDATE TPA_ServiceLog l SET l.ResMessage = ResMessage WHERE l.Id = Id;
END//
DELIMITER ;
