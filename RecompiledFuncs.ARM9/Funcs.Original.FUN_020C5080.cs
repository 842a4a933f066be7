/*
 * Runs one ARM9 routine against the CPU context ctx, taking three object pointers in R0, R1 and
 * R2, which it keeps in R5, R4 and R6. From the words at offsets 36 and 40 of the third and second
 * objects it forms differences, passes them through helper calls, and writes the results into
 * fields of the first object between offsets 140 and 228. The byte at R5+196 picks one of two
 * paths: value 4 runs an extra transform, a virtual call and a table lookup, and any other value
 * takes a shorter path. Every block adds its cost to the shared Scheduler.Cycles counter. Each
 * call site doubles as a resume point used by the runtime's unwinding and pending-resume protocol.
 */
namespace RecompiledFuncs.ARM9 {
 public static partial class Funcs {
  public static partial class Original {
   // FUN_020C5080
   public static void FUN_020C5080(LibRecomp.RecompContext ctx) {
    LibRecomp.ARM9.Recomp.NoteEntry(34361472u);
    // The entry return address with its Thumb bit cleared; the epilogue compares the popped return
    // address against it to decide between a plain return and a redirected jump.
    uint @as=ctx.R14&4294967294u;
    // On re-entry with a pending resume, control jumps straight to the label after the matching
    // call site and skips the prologue, so the saved registers and stack frame must already be in
    // memory and ctx.
    if(LibRecomp.ARM9.Recomp.HasPendingResume) {
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361492u)) goto L0;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361514u)) goto L1;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361532u)) goto L2;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361556u)) goto L3;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361568u)) goto L4;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361592u)) goto L5;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361648u)) goto L6;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361664u)) goto L7;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361686u)) goto L8;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361724u)) goto L9;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361752u)) goto L10;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361764u)) goto L11;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361766u)) goto L12;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361782u)) goto L13;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361788u)) goto L14;
     if(LibRecomp.ARM9.Recomp.TakePendingResume(34361800u)) goto L15;
    }
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361472u, 10, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361472u);
    // Pending scheduler events are handled before any register or memory work once the cycle
    // counter has reached the next event time.
    if(NTRModern.ARM9.Scheduler.Cycles>=NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361472u);
    // Pushes R3 to R7 and the return address as six words below SP, lowest register at the lowest
    // address; the epilogue pops them in the same layout.
    uint by=ctx.R13;
    uint @do=by-24u;
    NTRModern.ARM9.Memory.Write32(@do, ctx.R3);
    NTRModern.ARM9.Memory.Write32(@do+4u, ctx.R4);
    NTRModern.ARM9.Memory.Write32(@do+8u, ctx.R5);
    NTRModern.ARM9.Memory.Write32(@do+12u, ctx.R6);
    NTRModern.ARM9.Memory.Write32(@do+16u, ctx.R7);
    NTRModern.ARM9.Memory.Write32(@do+20u, ctx.R14);
    // The multi-word store is charged with the per-block fetch cost, then refunded by
    // SequentialSaving for its sequential accesses.
    NTRModern.ARM9.Scheduler.Cycles-=LibRecomp.ARM9.CPUTiming.SequentialSaving(@do, 6, true);
    ctx.R13=by-24u;
    // Reserves 64 more bytes of locals; R7 points at a 12-byte area at SP+52 used by the first two
    // calls.
    ctx.R13=ctx.R13-64u;
    ctx.R7=ctx.R13+52u;
    // The three arguments move into R5, R4 and R6, which the epilogue restores, so they survive
    // every call below.
    ctx.R5=ctx.R0;
    ctx.R4=ctx.R1;
    ctx.R6=ctx.R2;
    uint @if=ctx.R7;
    uint @in=0u;
    uint @is=@if+@in;
    ctx.C=@is<@if;
    ctx.V=(int)((@if^@is)&(@in^@is))<0;
    ctx.R0=@is;
    uint on=12u;
    ctx.N=(int)on<(int)0u;
    ctx.Z=on==0u;
    // FUN_02019D10 is called with R0 = SP+52 and R1 = 12, which matches the size of the local area
    // at SP+52.
    ctx.R1=on;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(33660176u, true);
    // R14 gets the call-site address plus 1, so bit 0 marks Thumb state. The active-call stack is
    // pushed around the call. If the runtime is unwinding afterwards, the function returns unless
    // TryResumeAt claims this site. The same pattern guards every direct call.
    ctx.R14=34361493u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361492u);
    Funcs.FUN_02019D10(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361492u)) return;
    L0:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361472u, 6, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361504u, 5, true);
    // Stores two differences at SP+52 and SP+56: the third object's word at offset 36 minus the
    // second's, then the same for offset 40.
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R6+36u);
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R4+36u);
    ctx.R0=ctx.R1-ctx.R0;
    NTRModern.ARM9.Memory.Write32(ctx.R13+52u, ctx.R0);
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R6+40u);
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R4+40u);
    ctx.R0=ctx.R1-ctx.R0;
    NTRModern.ARM9.Memory.Write32(ctx.R13+56u, ctx.R0);
    uint @or=ctx.R7;
    uint @add=0u;
    uint @and=@or+@add;
    ctx.N=(int)@and<(int)0u;
    ctx.Z=@and==0u;
    ctx.C=@and<@or;
    ctx.V=(int)((@or^@and)&(@add^@and))<0;
    ctx.R0=@and;
    // FUN_02099890 receives a pointer to that pair of differences in R0, and its result comes back
    // in R0.
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
    ctx.R14=34361515u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361514u);
    Funcs.FUN_02099890(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361514u)) return;
    L1:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361504u, 5, true);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+180u;
    // The result is stored at R5+180 and then compared with 1 as signed values. Values above 1 are
    // kept, and anything else (for example 0 or -3) is replaced by 2, so the field is never below
    // 2.
    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
    uint eik=ctx.R0;
    uint eil=1u;
    uint eim=eik-eil;
    ctx.N=(int)eim<(int)0u;
    ctx.Z=eim==0u;
    ctx.V=(int)((eik^eil)&(eik^eim))<0;
    if(ctx.Z==false&&(ctx.N==ctx.V)) {
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34361532u, true);
    } else {
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361504u, 4, true);
     ctx.R0=ctx.R5;
     ctx.R1=2u;
     ctx.R0=ctx.R0+180u;
     NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    }
    L2:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361504u, 2, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361536u, 10, true);
    // Copies the possibly clamped value from R5+180 to R5+176.
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+180u;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+176u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0=ctx.R5;
    ctx.R1=ctx.R4;
    // FUN_02095118 is called with R0 = R5+204 and R1 = R4+36. The next call passes R5+220 and
    // R6+36, pairing a field of the first object with offset 36 of the second and then the third
    // object.
    ctx.R0=ctx.R0+204u;
    uint ein=ctx.R1;
    uint eio=36u;
    uint eip=ein+eio;
    ctx.N=(int)eip<(int)0u;
    ctx.Z=eip==0u;
    ctx.C=eip<ein;
    ctx.V=(int)((ein^eip)&(eio^eip))<0;
    ctx.R1=eip;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
    ctx.R14=34361557u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361556u);
    Funcs.FUN_02095118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361556u)) return;
    L3:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361536u, 6, true);
    ctx.R0=ctx.R5;
    ctx.R1=ctx.R6;
    ctx.R0=ctx.R0+220u;
    uint eiq=ctx.R1;
    uint eir=36u;
    uint eis=eiq+eir;
    ctx.N=(int)eis<(int)0u;
    ctx.Z=eis==0u;
    ctx.C=eis<eiq;
    ctx.V=(int)((eiq^eis)&(eir^eis))<0;
    ctx.R1=eis;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
    ctx.R14=34361569u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361568u);
    Funcs.FUN_02095118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361568u)) return;
    L4:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361568u, 8, true);
    // R1 ends up as the signed larger of the words at R5+212 and R5+228. For example, 5 and 3 give
    // 5, and -2 and 3 give 3.
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+228u;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+212u;
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R0);
    uint eit=ctx.R0;
    uint eiu=ctx.R1;
    uint eiv=eit-eiu;
    ctx.N=(int)eiv<(int)0u;
    ctx.Z=eiv==0u;
    ctx.V=(int)((eit^eiu)&(eit^eiv))<0;
    if(ctx.Z==true||(ctx.N!=ctx.V)) {
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34361592u, true);
    } else {
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361568u, 4, true);
     ctx.R0=ctx.R5;
     ctx.R0=ctx.R0+212u;
     ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R0);
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34361592u, true);
    }
    L5:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361568u, 4, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361600u, 16, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361632u, 1, true);
    // Adds 2<<14 = 32768 to that maximum and writes the sum to both R5+212 and R5+228, so the two
    // fields are equal afterwards.
    ctx.R0=2u;
    ctx.R0=ctx.R0<<14;
    ctx.R1=ctx.R1+ctx.R0;
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+212u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+228u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0=ctx.R5;
    // R3 is zeroed and cleared into R5+152 and R5+156. R3 stays 0 and serves again as the stack
    // argument on the value-4 path.
    ctx.R3=0u;
    ctx.R0=ctx.R0+152u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+156u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+196u;
    // Any value of the byte at R5+196 other than 4 skips to L12, which computes R5+160 directly
    // from the third and second objects.
    ctx.R0=NTRModern.ARM9.Memory.Read8(ctx.R0);
    uint eiw=ctx.R0-4u;
    ctx.Z=eiw==0u;
    if(ctx.Z==false) {
     NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34361766u, true);
     goto L12;
    }
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361632u, 7, true);
    // FUN_01FF86B8 is called with R0 = R4, R1 = SP+4, R2 = 10<<12 = 40960, R3 = 0 and a zero word
    // at [SP] as a stack argument.
    ctx.R2=10u;
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
    uint eix=ctx.R4;
    uint eiy=0u;
    uint eiz=eix+eiy;
    ctx.V=(int)((eix^eiz)&(eiy^eiz))<0;
    ctx.R0=eiz;
    ctx.R1=ctx.R13+4u;
    uint eja=ctx.R2<<12;
    ctx.N=(int)eja<(int)0u;
    ctx.Z=eja==0u;
    ctx.C=(ctx.R2&1048576u)!=0u;
    ctx.R2=eja;
    NTRModern.ARM9.Scheduler.Cycles+=2L;
    ctx.R14=34361649u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361648u);
    Funcs.FUN_01FF86B8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361648u)) return;
    L6:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361632u, 8, true);
    // Reads SP+40 and SP+44, which are offsets 36 and 40 of the area at SP+4 filled by the
    // previous call. It subtracts the second object's matching words, passing the offset-40
    // difference in R0 and the offset-36 difference in R1.
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R13+44u);
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R4+40u);
    ctx.R2=LibRecomp.ARM9.Loads.Word(ctx.R13+40u);
    ctx.R0=ctx.R1-ctx.R0;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R4+36u);
    uint ejb=ctx.R2;
    uint ejc=ctx.R1;
    uint ejd=ejb-ejc;
    ctx.N=(int)ejd<(int)0u;
    ctx.Z=ejd==0u;
    ctx.C=ejb>=ejc;
    ctx.V=(int)((ejb^ejc)&(ejb^ejd))<0;
    ctx.R1=ejd;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(33559904u, true);
    ctx.R14=34361665u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361664u);
    Funcs.FUN_02001560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361664u)) return;
    L7:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361664u, 11, true);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+160u;
    // The FUN_02001560 result for the transformed data goes to R5+160. The same helper is then
    // applied to the differences between the third and second objects.
    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R6+40u);
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R4+40u);
    ctx.R2=LibRecomp.ARM9.Loads.Word(ctx.R6+36u);
    ctx.R0=ctx.R1-ctx.R0;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R4+36u);
    uint eje=ctx.R2;
    uint ejf=ctx.R1;
    uint ejg=eje-ejf;
    ctx.N=(int)ejg<(int)0u;
    ctx.Z=ejg==0u;
    ctx.C=eje>=ejf;
    ctx.V=(int)((eje^ejf)&(eje^ejg))<0;
    ctx.R1=ejg;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(33559904u, true);
    ctx.R14=34361687u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361686u);
    Funcs.FUN_02001560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361686u)) return;
    L8:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361664u, 5, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361696u, 14, true);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+156u;
    // The second result goes to R5+156, and R5+152 gets R5+160 minus it, truncated to 16 bits by
    // the shift pair. For example, 0x3000 - 0x5000 = 0xFFFFE000 is stored as 0xE000.
    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+160u;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R1);
    ctx.R1=ctx.R1-ctx.R0;
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+152u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0=ctx.R1<<16;
    ctx.R1=ctx.R0>>16;
    ctx.R0=ctx.R5;
    ctx.R0=ctx.R0+152u;
    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
    uint ejh=ctx.R5;
    uint eji=0u;
    uint ejj=ejh+eji;
    ctx.N=(int)ejj<(int)0u;
    ctx.Z=ejj==0u;
    ctx.C=ejj<ejh;
    ctx.V=(int)((ejh^ejj)&(eji^ejj))<0;
    ctx.R0=ejj;
    // Loads the function pointer at offset 12 of the table whose address is the first word of the
    // R5 object, and calls it with R0 = R5. This call has no active-call push, but it still checks
    // unwinding against its return site.
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R1+12u);
    uint ejk=ctx.R1;
    ctx.R14=34361725u;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(ejk, (ejk&1u)!=0u);
    ctx.R14=34361725u;LibRecomp.ARM9.Recomp.LookupFunc(ejk)(ctx);
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361724u)) return;
    L9:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361696u, 2, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361728u, 12, true);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+160u;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R1);
    // R3 is loaded from the literal pool and charged as a word read. The signed R5+160 value
    // shifted right by 4 indexes 4-byte entries, and the two signed halfwords at entry*4 and
    // entry*4+2 go to R1 and R2. For example, 0x100 gives index 16 and offsets 64 and 66.
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361804u);
    ctx.R3=34462712u;
    ctx.R1=(uint)((int)ctx.R1>>4);
    ctx.R2=ctx.R1<<1;
    ctx.R1=ctx.R2<<1;
    ctx.R2=ctx.R2+1u;
    ctx.R2=ctx.R2<<1;
    ctx.R1=LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3+ctx.R1);
    ctx.R2=LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3+ctx.R2);
    uint ejl=ctx.R0;
    uint ejm=0u;
    uint ejn=ejl+ejm;
    ctx.N=(int)ejn<(int)0u;
    ctx.Z=ejn==0u;
    ctx.C=ejn<ejl;
    ctx.V=(int)((ejl^ejn)&(ejm^ejn))<0;
    // The virtual call's result is kept in R4, which is still restored by the epilogue, so it
    // outlives FUN_01FF87CC. It is also passed to FUN_01FF87CC in R0.
    ctx.R4=ejn;
    NTRModern.ARM9.Scheduler.Cycles+=2L;
    ctx.R14=34361753u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361752u);
    Funcs.FUN_01FF87CC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361752u)) return;
    L10:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361728u, 4, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361760u, 2, true);
    // The next call receives R0 = (that result + 36) and R1 = R5+204. The path then skips the L12
    // block and joins at L14.
    ctx.R4=ctx.R4+36u;
    ctx.R1=ctx.R5;
    ctx.R0=ctx.R4;
    uint ejo=ctx.R1;
    uint ejp=204u;
    uint ejq=ejo+ejp;
    ctx.N=(int)ejq<(int)0u;
    ctx.Z=ejq==0u;
    ctx.C=ejq<ejo;
    ctx.V=(int)((ejo^ejq)&(ejp^ejq))<0;
    ctx.R1=ejq;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
    ctx.R14=34361765u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361764u);
    Funcs.FUN_02095118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361764u)) return;
    L11:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361760u, 1, true);
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34361788u, true);
    goto L14;
    L12:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361760u, 8, true);
    // On the non-4 path, only R5+160 is written, from FUN_02001560 applied to the
    // third-minus-second differences (offset 40 in R0, offset 36 in R1). R5+152 and R5+156 keep
    // the zeros written above.
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R6+40u);
    ctx.R0=LibRecomp.ARM9.Loads.Word(ctx.R4+40u);
    ctx.R2=LibRecomp.ARM9.Loads.Word(ctx.R6+36u);
    ctx.R0=ctx.R1-ctx.R0;
    ctx.R1=LibRecomp.ARM9.Loads.Word(ctx.R4+36u);
    uint ejr=ctx.R2;
    uint ejs=ctx.R1;
    uint ejt=ejr-ejs;
    ctx.N=(int)ejt<(int)0u;
    ctx.Z=ejt==0u;
    ctx.C=ejr>=ejs;
    ctx.V=(int)((ejr^ejs)&(ejr^ejt))<0;
    ctx.R1=ejt;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(33559904u, true);
    ctx.R14=34361783u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361782u);
    Funcs.FUN_02001560(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361782u)) return;
    L13:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361760u, 3, true);
    ctx.R1=ctx.R5;
    ctx.R1=ctx.R1+160u;
    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
    L14:
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34361760u, 2, true)+LibRecomp.ARM9.CPUTiming.FetchCycles(34361792u, 4, true);
    // Both paths end here. FUN_02095118 receives R0 = R5+140 and R1 = R5+204, and R5 is advanced
    // in place because it is restored from the stack right after.
    ctx.R0=ctx.R5;
    ctx.R5=ctx.R5+204u;
    ctx.R0=ctx.R0+140u;
    uint eju=ctx.R5;
    uint ejv=0u;
    uint ejw=eju+ejv;
    ctx.N=(int)ejw<(int)0u;
    ctx.Z=ejw==0u;
    ctx.C=ejw<eju;
    ctx.V=(int)((eju^ejw)&(ejv^ejw))<0;
    ctx.R1=ejw;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
    ctx.R14=34361801u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34361800u);
    Funcs.FUN_02095118(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if(LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34361800u)) return;
    L15:
    NTRModern.ARM9.Scheduler.Cycles+=1L+LibRecomp.ARM9.CPUTiming.FetchCycles(34361792u, 2, true);
    // Drops the 64-byte locals, reloads R3 to R7 and the return address from the six saved words,
    // and moves SP back past them to its value at entry.
    ctx.R13=ctx.R13+64u;
    uint ejx=ctx.R13;
    uint ejy=ejx;
    ctx.R3=NTRModern.ARM9.Memory.Read32(ejy);
    ctx.R4=NTRModern.ARM9.Memory.Read32(ejy+4u);
    ctx.R5=NTRModern.ARM9.Memory.Read32(ejy+8u);
    ctx.R6=NTRModern.ARM9.Memory.Read32(ejy+12u);
    ctx.R7=NTRModern.ARM9.Memory.Read32(ejy+16u);
    uint ejz=NTRModern.ARM9.Memory.Read32(ejy+20u);
    NTRModern.ARM9.Scheduler.Cycles-=LibRecomp.ARM9.CPUTiming.SequentialSaving(ejy, 6, false);
    ctx.R13=ejx+24u;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(ejz, (ejz&1u)!=0u);
    // A popped address equal to the entry return address is a plain return. Otherwise, addresses
    // of this routine's internal labels continue there. Other addresses inside this routine's
    // range raise JumpError. Any outside target is run through IndirectJump and then TailJump.
    if((ejz&4294967294u)!=@as) {
     uint eka;
     switch(ejz&4294967294u) {
      case 34361532u: goto L2;
      case 34361592u: goto L5;
      case 34361724u: goto L9;
      case 34361766u: goto L12;
      case 34361788u: goto L14;
      default:
       // The unsigned subtraction wraps for addresses below 34361474, so only the 334-byte window
       // from 34361474 upward counts as inside this routine.
       if((ejz&4294967294u)-34361474u<334u) {
        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C5080", 34361802u, ejz);
       }
       eka=ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx, ejz);
       LibRecomp.ARM9.Recomp.TailJump(ctx, eka, @as);
       break;
     }
    }
    // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR&~0x20u)|((ejz&1u)<<5), 0xFF);
   }
  }
 }
}
