// Stand-in for the Java signer AssinadorEVDAREX.jar that the add-in downloads and starts:
//   java -jar AssinadorEVDAREX.jar file=PDF autoOpenPdf=true|false autoCloseApp=true|false
// It signs without a token: the PDF's bytes with SHA256withRSA under a key pair that it makes,
// written to PDF + ".sig" (signature and public key in base64).
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.nio.file.Path;
import java.nio.file.Paths;
import java.security.KeyPair;
import java.security.KeyPairGenerator;
import java.security.Signature;
import java.util.Base64;
import java.util.HashMap;
import java.util.Map;

public class AssinadorEVDAREX {
    public static void main(String[] args) throws Exception {
        Map<String, String> options = new HashMap<>();
        for (String arg : args) {
            String[] pair = arg.split("=", 2);
            options.put(pair[0], pair.length > 1 ? pair[1] : "");
        }
        String file = options.getOrDefault("file", "");
        // The add-in builds Windows paths; here they name the same file with '/'
        Path pdf = Paths.get(file.replace('\\', '/'));
        byte[] data = Files.readAllBytes(pdf);
        if (!new String(data, 0, Math.min(5, data.length), StandardCharsets.ISO_8859_1).equals("%PDF-")) {
            System.err.println("O arquivo não é um PDF: " + file);
            System.exit(1);
        }
        KeyPairGenerator generator = KeyPairGenerator.getInstance("RSA");
        generator.initialize(2048);
        KeyPair keys = generator.generateKeyPair();
        Signature signature = Signature.getInstance("SHA256withRSA");
        signature.initSign(keys.getPrivate());
        signature.update(data);
        Base64.Encoder base64 = Base64.getEncoder();
        String sig = "assinatura=" + base64.encodeToString(signature.sign()) + "\nchave=" + base64.encodeToString(keys.getPublic().getEncoded()) + "\n";
        Files.write(Paths.get(pdf + ".sig"), sig.getBytes(StandardCharsets.US_ASCII));
        System.out.println("Assinado: " + pdf + " autoOpenPdf=" + options.get("autoOpenPdf") + " autoCloseApp=" + options.get("autoCloseApp"));
    }
}
