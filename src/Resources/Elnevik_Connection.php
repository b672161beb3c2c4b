<?PHP
//Module : None
//Created by : Quatevik Lib JsPhp
//Filename : Elnevik_Connection.php
//Description : The connection to a MySQL or MariaDB server (mysqli)

///[CLASS][Elnevik_Connection]Connection to a MySQL or MariaDB server
class Elnevik_Connection{
	protected $aryServer = array();
	protected $oLink = null;

	///[METHOD][__construct]The builder, with the settings of connection.php
	public function __construct($sHost, $nPort, $sDatabase, $sUser, $sPassword){
		$this->aryServer = array($sHost, $sUser, $sPassword, $sDatabase, $nPort);
	}

	///[METHOD][open]Method to open the connection
	///[RETURNS]boolean, true if done
	public function open(){
		$this->oLink = mysqli_init();
		//Numbers come back as numbers
		$this->oLink->options(MYSQLI_OPT_INT_AND_FLOAT_NATIVE, true);
		return $this->oLink->real_connect($this->aryServer[0], $this->aryServer[1], $this->aryServer[2], $this->aryServer[3], $this->aryServer[4]);
	}

	///[METHOD][close]Method to close the connection
	///[RETURNS]boolean, true if done
	public function close(){
		$this->oLink->close();
		$this->oLink = null;
		return true;
	}

	///[METHOD][selectRequest]Method to read the rows of a query
	///[PARAMETER][string][$sQuery]Our select query
	///[PARAMETER][array][$aryColumns]The names of the selected columns, in order
	///[PARAMETER][unknown][$oAgent]Agent who makes the request
	///[RETURNS]array, the rows, each keyed by the column names
	public function selectRequest($sQuery, $aryColumns, $oAgent){
		$aryRows = array();
		$oResult = $this->oLink->query($sQuery);
		while($aryRow = $oResult->fetch_row())
			$aryRows[] = array_combine($aryColumns, $aryRow);
		$oResult->free();
		return $aryRows;
	}

	///[METHOD][updateRequest]Method to run an insert or update, maybe several statements separated by ";"
	///[PARAMETER][string][$sQuery]Our query
	///[PARAMETER][unknown][$oAgent]Agent who makes the request
	///[RETURNS]boolean, true if done
	public function updateRequest($sQuery, $oAgent){
		$this->oLink->multi_query($sQuery);
		while($this->oLink->more_results())
			$this->oLink->next_result();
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
