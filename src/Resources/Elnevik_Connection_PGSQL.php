<?PHP
//Module : None
//Created by : Quatevik Lib JsPhp
//Filename : Elnevik_Connection_PGSQL.php
//Description : The connection to a PostgreSQL server (pgsql)

///[CLASS][Elnevik_Connection_PGSQL]Connection to a PostgreSQL server
class Elnevik_Connection_PGSQL{
	protected $sConnection = "";
	protected $oLink = null;

	///[METHOD][__construct]The builder, with the settings of connection.php
	public function __construct($sHost, $nPort, $sDatabase, $sUser, $sPassword){
		$this->sConnection = "host='" . addslashes($sHost) . "' dbname='" . addslashes($sDatabase) . "' user='" . addslashes($sUser) . "' password='" . addslashes($sPassword) . "'";
		if($nPort != 0)
			$this->sConnection .= " port=" . intval($nPort);
	}

	///[METHOD][open]Method to open the connection
	///[RETURNS]boolean, true if done
	public function open(){
		$this->oLink = pg_connect($this->sConnection);
		return $this->oLink !== false;
	}

	///[METHOD][close]Method to close the connection
	///[RETURNS]boolean, true if done
	public function close(){
		pg_close($this->oLink);
		$this->oLink = null;
		return true;
	}

	///[METHOD][query]Method to run a query, failing loudly
	protected function query($sQuery){
		$oResult = pg_query($this->oLink, $sQuery);
		if($oResult === false)
			throw new Exception(pg_last_error($this->oLink));
		return $oResult;
	}

	///[METHOD][selectRequest]Method to read the rows of a query
	///[PARAMETER][string][$sQuery]Our select query
	///[PARAMETER][array][$aryColumns]The names of the selected columns, in order
	///[PARAMETER][unknown][$oAgent]Agent who makes the request
	///[RETURNS]array, the rows, each keyed by the column names
	public function selectRequest($sQuery, $aryColumns, $oAgent){
		$aryRows = array();
		$oResult = $this->query($sQuery);
		while($aryRow = pg_fetch_row($oResult)){
			//Booleans and numbers come back as such
			foreach($aryRow as $i => $value){
				$sType = pg_field_type($oResult, $i);
				if($value === null)
					continue;
				if($sType == "bool")
					$aryRow[$i] = ($value == "t");
				else if(in_array($sType, array("int2", "int4", "int8")))
					$aryRow[$i] = intval($value);
				else if(in_array($sType, array("float4", "float8", "numeric")))
					$aryRow[$i] = floatval($value);
			}
			$aryRows[] = array_combine($aryColumns, $aryRow);
		}
		return $aryRows;
	}

	///[METHOD][updateRequest]Method to run an insert or update, maybe several statements separated by ";"
	///[PARAMETER][string][$sQuery]Our query
	///[PARAMETER][unknown][$oAgent]Agent who makes the request
	///[RETURNS]boolean, true if done
	public function updateRequest($sQuery, $oAgent){
		$this->query($sQuery);
		return true;
	}

	///[METHOD][deleteRequest]Method to run a delete
	///[PARAMETER][string][$sQuery]Our query
	///[PARAMETER][unknown][$oAgent]Agent who makes the request
	///[RETURNS]boolean, true if done
	public function deleteRequest($sQuery, $oAgent){
		return $this->updateRequest($sQuery, $oAgent);
	}
}
