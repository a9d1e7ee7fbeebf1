namespace VirtualMux
{
/// <summary>
/// Métodos de pareamento com/sem encriptação.
/// </summary>
public enum MethodEncryption
{
   /// <summary>Método de pareamento ainda desconhecido.</summary>
   UNKNOWN,
   /// <summary>Dispositivos com/sem encriptação já pareados.</summary>
   ALREADY_PAIRED,
   /// <summary>Dispositivos com encriptação vao ser pareados.</summary>
   PAIRED,
   /// <summary>Dispositivos sem encriptação vao ser pareados.</summary>
   NON_PAIRED
}


///<summary>Indica o tipo de origem de uma requisição TCP</summary>
public enum RequestSource
{
   /// <summary>Origem desconhecida</summary>
   NONE,
   /// <summary>Origem interna ao Mux, ligada à IHM.</summary>
   INTERNAL,
   /// <summary>Origem externa ao Mux, conexão TCP</summary>
   EXTERNAL
}

/// <summary>
/// Enumerator of available separators
/// </summary>
public enum Separator{            
   /// <summary>Separador vazio</summary>
   NONE = 0,
   /// <summary>Separador carcter de tabulao</summary>
   TAB =    1,
   /// <summary>Separador carcter de espao</summary>
   SPACE =  2,
   /// <summary>Separador carcter de retorno de carro</summary>
   CR =     3,
   /// <summary>Separador carcter de retorno de carro e nova linha</summary>
   CR_LF =  4,
   /// <summary>Separador carcter de dois pontos</summary>
   DDOT =   5,
   /// <summary>Separador dois pontos e tabulação</summary>
   DDOT_TAB=6,
   /// <summary>Separador de duas vírgulas</summary>
   DCOMMA = 7,
   /// <summary>Separador tecla de seta para cima</summary>
   UP =     8,
   /// <summary>Separador tecla de seta para baixo</summary>
   DOWN =   9,
   /// <summary>Separador tecla de seta para esquerda</summary>
   LEFT =   10,
   /// <summary>Separador tecla de seta para direita</summary>
   RIGHT =  11,
   /// <summary>Separador carcter de nova linha</summary>
   ENTER =  12,
   /// <summary>Separador carcter de retorno de carro e tecla F5</summary>
   CR_F5=   13,       
   /// <summary>Separador tec tab tab</summary>
   TAB_TAB =14
};
            
/// <summary>
/// Types of possible decimal separators
/// </summary>
public enum TypeDecimalSeparator
{
   /// <summary>Ponto</summary>
   DECIMAL_POINT=0,
   /// <summary>Vírgula</summary>
   DECIMAL_COMMA=1,
   /// <summary>Separador decimal definido pelo su do OS</summary>
   DEFINED_BY_OS=2
}
/// <summary>
/// Tipos dos dispositivos (USB,dongle,serial,MBRS)
/// </summary>
public enum TypeDevice
{
   /// <summary>Dispositivo Instrumento 3i conectado nas portas USB do MUX</summary>
   USB_DEVICE=0,
   /// <summary>Dongles de áudio das placas relays conectado nas portas USB do MUX</summary>
   DONGLE_DEVICE=1,
   /// <summary>Dispositivo Instrumento conectado nas portas RS232 do MUX</summary>
   RS232_DEVICE=2,
   /// <summary>MBRS conectado nas portas RS232 do MUX</summary>
   MBRS_DEVICE=3,
   /// <summary>Cartão de comunicação por bluetooth</summary>
   BLUETOOTH_CARD=4,
   /// <summary>Serial ONM-301 utilizado na placa do BT conectado na USB do MUX</summary>
   LAIRD_BLUETOOTH,
   /// <summary>Dispositivo Instrumento conectado na Raspberry PI</summary>
   ROTARY_TABLE_RPI
}
/// <summary>
/// Tipos de dispositivos bluetooth (instrumento ou pedal)
/// </summary>
public enum TypeDeviceBluetooth
{
   /// <summary>Tipo de devvice bluetooth ainda é desconhecido</summary>
   TYPE_INSTR_NONE,
   /// <summary>Tipo de device é um instrumento</summary>
   TYPE_INSTRUMENT,
   /// <summary>Tipo de device é um pedal</summary>
   TYPE_PEDAL
}
/// <summary>
/// Forma que utilizará o buscador de devices bluetooth para realizar base do scan
/// </summary>
public enum TypeScan
{
   /// <summary>Buscador irá procurar por device até que receba o endereço do mesmo</summary>
   SCAN_BY_ADDRESS,
   /// <summary>Buscador irá procurar por device durante certo periodo após receber requisição de scan</summary>
   SCAN_DURING_TIME,
   /// <summary>Buscador irá procurar sempre que receber requisição de scan e até o tempo dela finalizar</summary>
   SCAN_DURING_ALL_TIME
}

/// <summary>
/// State of the link between Vmux and a device
/// </summary>
public enum ConnectionState
{
   DEVICE_DISCONNECTED,
   DEVICE_CONNECTED,
   /// <summary>Disconnection asked by Vmux, not a lost link</summary>
   DESIRED_DISCONNECTION
}

/// <summary>
/// Kinds of message the communication library hands to its data callback
/// </summary>
public enum TypeData
{
   NEW_DEVICE = 0,
   DATA_MESSAGE = 1,
   DATA_FROM_BUTTON = 2,
   DEVICE_REMOVED = 3,
   INSTRUMENT_FOUND = 4,
   DISCONNECT = 5,
   DESIRED_DISCONNECT = 6,
   CONNECT_SUCCESS = 7,
   CONNECT_FAIL = 8,
   SCAN_START = 9,
   SCAN_STOP = 10,
   LOG = 11,
   ERROR = 12,
   INFO = 13
}

public enum Language { CHINESE, ENGLISH, FRENCH, GERMAN, ITALIAN, JAPANESE, SPANISH }

/// <summary>
/// Which name a channel shows for its instrument
/// </summary>
public enum DisplayName { ID, SERIAL_NUMBER, DEFAULT_NAME, CUSTOM_NUMBER, CUSTOM_NAME, UNIQUE_NAME }

/// <summary>
/// Which channel a request from a virtual port goes to
/// </summary>
public enum AskingType { ACTIF_ASKING, ACTIVE_COM }

/// <summary>
/// Which channels the data trigger asks
/// </summary>
public enum ExportType { ACTIF, ALL, SEQUENCE }

/// <summary>
/// Where exported values go
/// </summary>
public enum ExportMode { OFF, FILE, FOCUSEDWDNW }

/// <summary>
/// What the data trigger and the footswitch do
/// </summary>
public enum F9Perform { F9_DATAREQ, F9_SEQUENCE }
}
