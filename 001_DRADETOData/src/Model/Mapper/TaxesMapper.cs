/*
 * Static translation from tax response models to domain tax models. Each list method returns null
 * for a null input; otherwise it wraps a lazy Select over the matching single-item method. The
 * mapping runs only when the result is enumerated and runs again on every enumeration, each time
 * building new objects and keeping the response list referenced. Header pages and filed details
 * nest these calls: a page maps its results list, and a detail maps its documents and passive
 * persons the same way. A null element inside a list throws when it is reached.
 */
using DRADETO.Data.Model.Taxes;
using TaxFiledDocument = DRADETO.Domain.Model.Taxes.TaxFiledDocument;
using TaxFiledOffice = DRADETO.Domain.Model.Taxes.TaxFiledOffice;
using TaxFiledPeriod = DRADETO.Domain.Model.Taxes.TaxFiledPeriod;
using TaxFiledStatus = DRADETO.Domain.Model.Taxes.TaxFiledStatus;

namespace DRADETO.Data.Model.Mapper;

/// <summary>
/// Holds only static methods, so it is never instantiated to be used.
/// </summary>
public class TaxesMapper
{
    public static IEnumerable<DRADETO.Domain.Model.Taxes.TaxFiled> MapTaxesFiled(IEnumerable<TaxFiledResponse> dataList)
    {
        // A null dataList returns null, not an empty sequence; callers that enumerate the result
        // must check for null first.
        return dataList?.Select(a => TaxesMapper.MapTaxFiled(a));
    }

    public static DRADETO.Domain.Model.Taxes.TaxFiled MapTaxFiled(TaxFiledResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiled
        {
            Year = data.exercici,
            Code = data.codiImpost
        };
    }

    public static IEnumerable<DRADETO.Domain.Model.Taxes.TaxCode> MapTaxCodes(IEnumerable<TaxCodeResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxCode(a));
    }

    /// <summary>
    /// The id/label pair maps to Id and Text here, while status, office and period pairs below use
    /// Id and Description.
    /// </summary>
    public static DRADETO.Domain.Model.Taxes.TaxCode MapTaxCode(TaxCodeResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxCode
        {
            Id = data.id,
            Text = data.label
        };
    }

    public static DRADETO.Domain.Model.Taxes.PagedTaxFiledHeader PagedTaxFiledHeader(
      TaxesFiledHeaderResponse headerResponse)
    {
        // A null headerResponse throws. A null results list gives a null TaxesFiledHeaderList, not
        // an empty one, while size and total are still copied.
        return new DRADETO.Domain.Model.Taxes.PagedTaxFiledHeader
        {
            Size = headerResponse.size,
            Total = headerResponse.total,
            TaxesFiledHeaderList = TaxesMapper.MapTaxesFiledHeader(headerResponse.results)
        };
    }

    public static IEnumerable<DRADETO.Domain.Model.Taxes.TaxFiledHeader> MapTaxesFiledHeader(
      IEnumerable<TaxFiledHeaderResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxFiledHeader(a));
    }

    public static DRADETO.Domain.Model.Taxes.TaxFiledHeader MapTaxFiledHeader(TaxFiledHeaderResponse data)
    {
        // Both Period and Year come from ejercicio, so they always match. presentador is
        // null-checked so that a header without a filer gets a null FilerPerson instead of
        // throwing.
        return new DRADETO.Domain.Model.Taxes.TaxFiledHeader
        {
            CompleteProofNumber = data.numJustificanteCompl,
            Concept = data.concepto,
            ConceptCode = data.codigoConcepto, 
            FiledDate = data.fechaPresentacion,
            FilerPerson = data.presentador != null ? MapFilerPerson(data.presentador) : null,
            GroupCode = data.codiAgrupador,
            TaxFiledCode = data.idDetallEntitat,
            MeritDate = data.fechaMeritacion,
            Origin = data.origen,
            Period = data.ejercicio,
            Procedure = data.tramite,
            ProcedureCode = data.codigoTramite,
            ProofNumber = data.numJustificante,
            Status = data.estado,
            Total = data.totalIngressar,
            Year = data.ejercicio
        };
    }

    public static DRADETO.Domain.Model.Taxes.TaxFiledDetail MapTaxFiledDetail(TaxFiledDetailResponse data)
    {
        // Period and PeriodCode both come from codiPeriode. FilerPerson is null-checked
        // explicitly, while Documents and PassiveFilerPerson go through list mappers that already
        // return null for a null list. Those two are lazy, so the response lists stay referenced
        // by the detail.
        return new DRADETO.Domain.Model.Taxes.TaxFiledDetail
        {
            FilerPerson = data.presentador != null ? TaxesMapper.MapFilerPerson(data.presentador) : null,
            Total = data.totalIngressar,
            CompetentOfficeCode = data.codiOficinaCompetent,
            ComplementaryCheck = data.marcaComplementaria,
            ComplementaryValidity = data.complementariValidat,
            CompleteProofNumber = data.numJustificantCompl,
            Year = data.exercici,
            TaxFiledCode = data.idDetallEntitat,
            Documents = TaxesMapper.MapTaxFiledDocuments(data.documentsRelacionats),
            EntityDetailIdComplementary = data.idDetallEntitatCompl,
            ExpedientNumber = data.numExpedient,
            FeeCode = data.codiTarifa,
            FiledDate = data.dataPresentacio,
            FilerChannelCode = data.codiCanalPresentacio,
            FilerOfficeCode = data.codiOficinaPresentacio,
            MeritDate = data.dataMeritacio,
            NoSubject = data.noSubjecta,
            OriginalFeeCode = data.codiTarifaOrig,
            OriginalModelCode = data.codiModelOrig,
            PassiveFilerPerson = TaxesMapper.MapFilerPersons(data.subjectePassiu),
            PeriodCode = data.codiPeriode,
            ProofNumber = data.numJustificant,
            SelfAssesmentStatusCode = data.codiEstatAutoliquidacio,
            TaxCode = data.codiImpost,
            Period = data.codiPeriode
        };
    }

    public static IEnumerable<DRADETO.Domain.Model.Taxes.TaxFiledDocument> MapTaxFiledDocuments(
      IEnumerable<TaxFiledDocumentResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxFiledDocument(a));
    }

    /// <summary>
    /// The return type uses the TaxFiledDocument alias set up at the top of the file, which names
    /// the same domain type as the object created below.
    /// </summary>
    public static TaxFiledDocument MapTaxFiledDocument(TaxFiledDocumentResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiledDocument
        {
            CreationDate = data.dataAlta,
            DocumentName = data.nomDocument,
            DocumentType = data.tipusDocument,
            DocumentTypeCode = data.codTipusDocument,
            GenerationDate = data.dataGeneracio,
            PadocId = data.idPadoc,
            PadocManagerId = data.idGestorPadoc,
            UpdatedDate = data.dataModificacio
        };
    }

    /// <summary>
    /// There is no list version; one response maps to one document, and the base64 content is
    /// passed through unchanged.
    /// </summary>
    public static DRADETO.Domain.Model.Taxes.TaxFiledDetailDocument MapTaxFiledDetailDocument(
      TaxFiledDetailDocumentResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiledDetailDocument
        {
            Base64File = data.base64File,
            CreatedOn = data.createdOn,
            CreatorNIF = data.creatorNif,
            Error = data.error,
            Format = data.format,
            FormatName = data.nomFormat,
            IdPadoct = data.idPadoct,
            Name = data.nom
        };
    }

    public static IEnumerable<DRADETO.Domain.Model.Taxes.FilerPerson> MapFilerPersons(
      IEnumerable<TaxFiledFilerPersonResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapFilerPerson(a));
    }

    /// <summary>
    /// Maps only nom and nif; it is called directly from the header and detail mappers as well as
    /// through MapFilerPersons.
    /// </summary>
    public static DRADETO.Domain.Model.Taxes.FilerPerson MapFilerPerson(TaxFiledFilerPersonResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.FilerPerson
        {
            Name = data.nom,
            NIF = data.nif
        };
    }

    public static IEnumerable<TaxFiledStatus> MapTaxesFiledStatus(
      IEnumerable<TaxFiledStatusResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxFiledStatus(a));
    }

    /// <summary>
    /// Status, office and period each map id to Id and label to Description with the same body;
    /// they differ only in their source and target types.
    /// </summary>
    public static TaxFiledStatus MapTaxFiledStatus(TaxFiledStatusResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiledStatus
        {
            Id = data.id,
            Description = data.label
        };
    }

    public static IEnumerable<TaxFiledOffice> MapTaxesFiledOffice(
      IEnumerable<TaxFiledOfficeResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxFiledOffice(a));
    }

    public static TaxFiledOffice MapTaxFiledOffice(TaxFiledOfficeResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiledOffice
        {
            Id = data.id,
            Description = data.label
        };
    }

    public static IEnumerable<TaxFiledPeriod> MapTaxesFiledPeriod(
      IEnumerable<TaxFiledPeriodResponse> dataList)
    {
        return dataList?.Select(a => TaxesMapper.MapTaxFiledPeriod(a));
    }

    public static TaxFiledPeriod MapTaxFiledPeriod(TaxFiledPeriodResponse data)
    {
        return new DRADETO.Domain.Model.Taxes.TaxFiledPeriod
        {
            Id = data.id,
            Description = data.label
        };
    }
}
