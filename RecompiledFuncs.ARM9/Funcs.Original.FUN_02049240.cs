/*
 * Runs one ARM9 routine in Thumb state against a shared register context. It charges estimated
 * cycles to the global scheduler for each fetched run, literal read and branch, and polls for due
 * events at block starts. It saves R4–R7 and LR in guest memory, reserves a 116-byte frame, and
 * then picks a path from the value FUN_02032D04 returns, going through a signed halfword offset
 * table held in guest memory. Each path calls other routines in Funcs, keeps working values in
 * frame slots, and sets the halfword at 0x020fcdee to 0 at the start and to 1 on many exits. All
 * paths meet at a closing pair of calls and a call to FUN_020A4490, then R0 becomes 1 and the
 * saved registers are restored. Each call records its resume address, so an unwind can leave early
 * and a later entry can resume right after that call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The argument arrives in ctx.R0, and the normal exit returns with ctx.R0 = 1. R4–R7 and
        /// R13 are put back from the saved slots, while R1–R3 and the flags keep whatever the body
        /// and its callees left. The method uses guest memory from the caller's R13 - 136 up to R13
        /// - 1: 20 bytes of saved registers and a 116-byte frame. It returns early, with the frame
        /// still in place, whenever a callee leaves the runtime unwinding and TryResumeAt does not
        /// claim that call's address.
        /// </summary>
        public static void FUN_02049240(LibRecomp.RecompContext ctx)
        {
            // NoteEntry runs on every entry, resumed or fresh, before the resume table is checked.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02049240);
            // returnAddress is R14 with bit 0 cleared, taken before any resume jump. A resumed
            // entry therefore compares against whatever R14 holds at that moment, not the LR saved
            // in the frame. At the exit it decides whether the popped LR is a plain return or a
            // jump elsewhere. Example: R14 = 0x0200ABCD gives 0x0200ABCC.
            uint returnAddress = ctx.R14 & 0xfffffffeu;
            // Each TakePendingResume argument is the guest address that one label below stands
            // for. The list covers both the points right after calls and the targets of in-body
            // branches. The checks run in ascending address order and the first one that returns
            // true jumps to its label. If none matches, control falls through into the prologue as
            // a fresh call. A resumed run skips the prologue, so the saved registers and the
            // 116-byte frame must already be in guest memory at the current R13.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204924a)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204925a)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049260)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049270)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204927e)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049284)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204928a)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049294)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204929a)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204929c)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492a2)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492b8)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492bc)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492c0)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492c2)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492c8)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492d2)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492d8)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492e0)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492e8)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492f4)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020492fa)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204930c)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049312)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049316)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204931a)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204932a)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204932c)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204932e)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049338)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049344)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049352)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204935e)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049362)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204936e)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049374)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204937a)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204938a)) goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204939c)) goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493a2)) goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493b4)) goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493c2)) goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493c6)) goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493ca)) goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493cc)) goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493d0)) goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493d2)) goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493da)) goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493e2)) goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020493f6)) goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049400)) goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049406)) goto L51;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204940c)) goto L52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049410)) goto L53;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204941c)) goto L54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049422)) goto L55;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049426)) goto L56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204942c)) goto L57;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204942e)) goto L58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049434)) goto L59;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204943a)) goto L60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204944a)) goto L61;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049450)) goto L62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204945c)) goto L63;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049460)) goto L64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204946c)) goto L65;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049472)) goto L66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049484)) goto L67;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204948a)) goto L68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204948e)) goto L69;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049496)) goto L70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494a2)) goto L71;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494c2)) goto L72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494cc)) goto L73;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494ce)) goto L74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494d2)) goto L75;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494de)) goto L76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494e4)) goto L77;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494ec)) goto L78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494f4)) goto L79;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020494f8)) goto L80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049508)) goto L81;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204950e)) goto L82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049512)) goto L83;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049522)) goto L84;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049528)) goto L85;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049544)) goto L86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049554)) goto L87;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204955c)) goto L88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049560)) goto L89;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204956a)) goto L90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049570)) goto L91;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049578)) goto L92;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049600)) goto L93;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049608)) goto L94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049616)) goto L95;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049618)) goto L96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204961e)) goto L97;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049632)) goto L98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204963e)) goto L99;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049644)) goto L100;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049658)) goto L101;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204965e)) goto L102;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049672)) goto L103;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049678)) goto L104;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049680)) goto L105;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049684)) goto L106;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204968e)) goto L107;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02049694)) goto L108;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204969a)) goto L109;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020496a2)) goto L110;
            }
            // Fetch cost is charged per straight run, keyed by the 32-byte-aligned region the run
            // lies in (0x02049240, 0x02049260, and so on). A run that crosses into the next region
            // is charged as two FetchCycles calls added together, as at L4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049240, 5, true);
            // NoteBlock followed by the Cycles-versus-NextEvent test marks a block start. The same
            // pair appears at the loop heads and shared join points further down (L12, L23, L24,
            // L27, L29, L43, L73, L76, L79, L83), so HandleEvents can run inside the retry loops
            // and not only at entry.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049240);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049240);
            }
            // The five registers go in ascending order, R4 at the lowest address and LR at the old
            // SP - 4, the layout of a full-descending push. The exit reads them back from the same
            // five offsets after moving SP up again.
            uint _stackPointer = ctx.R13;
            uint _stackAddress = _stackPointer - 20;
            NTRModern.ARM9.Memory.Write32(_stackAddress + 0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_stackAddress + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_stackAddress + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_stackAddress + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_stackAddress + 16, ctx.R14);
            // SequentialSaving for the five stores is subtracted from Cycles after they are
            // written. The exit makes the same subtraction for its five loads.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_stackAddress, 5, true);
            ctx.R13 = _stackPointer - 20;

            // The 116-byte frame holds these slots. Words +0, +4 and +8 carry stack arguments for
            // FUN_02045898, and +0 also for FUN_02076284. +12 holds a halfword from the entry
            // table, +16 an element address, and +20 the R1 for FUN_020A4490. +24 holds an index
            // from FUN_02040428, +28 an element address passed by reference, and +32 a word reset
            // to 0xFFFFFFFF and passed by reference. +36 to +48 hold two copies of the entry
            // values. +52 and +100 are buffers, and +68 to +95 is a block filled before
            // FUN_020457E0.
            ctx.R13 = (ctx.R13 - 116);
            // add
            {
                // Adding 0 is a register copy that sets flags. N comes from bit 31 and Z is set
                // when the value is 0, while C and V always come out false because adding 0 cannot
                // carry or overflow. Here R4 takes the entry R0, and L0 writes it to +48 and +40
                // after the first call.
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R4 = result;
            }
            // Every call here has the same shape. JumpCycles charges the branch, and R14 is set to
            // the address after the call with bit 0 set: 33854027 is 0x0204924B, that is
            // 0x0204924a | 1. PushActiveCall records that address and the callee runs. After
            // PopActiveCall, the method returns at once if the runtime is unwinding and
            // TryResumeAt does not claim the address. The label that follows is where a later
            // resume re-enters.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a532c, true); // FUN_020A532C
            ctx.R14 = 33854027;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204924a);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // When TryResumeAt claims this address, or no unwind is in progress, execution simply
            // continues at L0. Otherwise the return leaves the stack frame and saved registers in
            // guest memory untouched, which a resume at L0 depends on.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204924a)) return;
            // FUN_020A532C's R0 is stored at +44 and +36, and the entry R0 kept in R4 is stored at
            // +48 and +40. This gives two pairs, +36/+40 and +44/+48. R7 = SP + 36 keeps the first
            // pair's address for the FUN_02032D04 call at L2. R0 = 1 is the argument to
            // FUN_0205C7B4 here and to FUN_0205C264 at L1. L107 calls both again with 0 on the way
            // out.
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049240, 8, true);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 44), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 36), ctx.R0);
            // mov
            ctx.R0 = 1;
            // A mov of an immediate updates only N and Z here, and C and V keep what the add above
            // produced. The same two-flag update follows most immediate moves in this body.
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 48), ctx.R4);
            // add
            ctx.R7 = (ctx.R13 + 36);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 40), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4, true); // FUN_0205C7B4
            ctx.R14 = 33854043;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204925a);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204925a)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049240, 3, true);
            // mov
            ctx.R0 = 1;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c264, true); // FUN_0205C264
            ctx.R14 = 33854049;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049260);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049260)) return;
            // R6 is loaded with 0x020fcdec and is not written again in this body. Each later strh
            // through R6 + 2 writes the halfword at 0x020fcdee, and so do the two through R0 + 2
            // at L98 and L104, which reload the same address. The halfword is cleared to 0 here
            // before any branch. Frame word +20 is also set to 0 here. It is the R1 given to
            // FUN_020A4490 at L109 unless L106 overwrites it.
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049260, 8, true);
            // mov
            ctx.R0 = 0;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204957c);
            ctx.R6 = 0x020fcdec;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20), ctx.R0);
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
            // add
            {
                // R0 = R7 (SP + 36) and R1 = 0 are the arguments to FUN_02032D04. This add
                // computes only C and V, and N and Z come from the mov of R1 that follows.
                uint operand = ctx.R7;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 0;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032d04, true); // FUN_02032D04
            ctx.R14 = 33854065;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049270);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049270)) return;
            // R4 now holds FUN_02032D04's result and serves as the selector for the rest of the
            // routing. R0 = R4 - 1 compared unsigned with 1 sends any R4 outside {1, 2} to L9. R4
            // = 0 gives R0 = 0xFFFFFFFF and R4 = 3 gives 2, both above 1. Only R4 = 1 or R4 = 2
            // falls through to pick a value for R5.
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049260, 4, true);
            ctx.R4 = ctx.R0;
            // sub
            ctx.R0 = ctx.R4 - 1;
            // cmp
            {
                uint x = ctx.R0;
                uint y = 1;
                uint result = x - y;
                ctx.Z = result == 0;
                ctx.C = x >= y;
            }
            // The bhi test is C set and Z clear, that is R0 > 1 unsigned.
            if (ctx.C && !ctx.Z) // bhi
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204929c, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049260, 2, true);
            // cmp
            {
                // Only Z is needed here. For R4 = 1, R5 becomes 53, and the R4 == 2 test at L4
                // then fails and leaves 53. For R4 = 2 this test fails, and L4 sets R5 = 54.
                uint result = ctx.R4 - 1;
                ctx.Z = result == 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204927e, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049260, 1, true);
                // mov
                ctx.R5 = 53;
            }
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049260, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 1, true);
            // cmp
            {
                uint result = ctx.R4 - 2;
                ctx.Z = result == 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049284, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 1, true);
                // mov
                ctx.R5 = 54;
            }
            // R5, 53 or 54, is passed in R0 to FUN_0203CCE4. Its result replaces R5 at L6.
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 3, true);
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203cce4, true); // FUN_0203CCE4
            ctx.R14 = 33854091;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204928a);
            Funcs.FUN_0203CCE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204928a)) return;
            // This add updates Z, C and V, which is enough for the bne. A nonzero result goes to
            // L9 with R4 still 1 or 2, passes the R4 <= 4 test there and reaches the table at L10.
            // A zero result makes the 0-argument calls to FUN_0205C7B4 and FUN_0205C264 at L6–L7
            // and then goes to L107, which makes the same two calls again before FUN_020A4490.
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 2, true);
            // add
            {
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R5 = result;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204929c, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 3, true);
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4, true); // FUN_0205C7B4
            ctx.R14 = 33854101;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049294);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049294)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 3, true);
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c264, true); // FUN_0205C264
            ctx.R14 = 33854107;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204929a);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204929a)) return;
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204968e, true);
            goto L107;
            // Here R4 is compared unsigned with 4. The branch is written inverted: when R4 is 4 or
            // less (C clear or Z set), control goes on to L10. When R4 is above 4, it leaves for
            // L107 with only the closing calls made. Example: R4 = 7 goes to L107, and R4 = 0 goes
            // to L10. A result of 0xFFFFFFFF is above 4 unsigned, so it also goes to L107.
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049280, 2, true);
            // cmp
            {
                uint x = ctx.R4;
                uint y = 4;
                uint result = x - y;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.C || ctx.Z) // bhi
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020492a2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492a0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204968e, true);
                goto L107;
            }
            // R0 = R4 + R4 + 0x020492a8, and the halfword is read at R0 + 6, so entry k sits at
            // 0x020492ae + 2k. R4 is between 0 and 4 here, so the reads cover 0x020492ae to
            // 0x020492b6. Example: R4 = 2 reads 0x020492b2. The halfword is then sign-extended and
            // added to 0x020492b0 to form the branch target.
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492a0, 6, true);
            // add
            {
                uint x = ctx.R4;
                uint y = ctx.R4;
                uint result = x + y;
                ctx.V = ((x ^ result) & (y ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            ctx.R0 = ctx.R0 + 0x020492a8;
            // ldrh
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6);
            // lsl
            ctx.R0 = ctx.R0 << 16;
            // asr
            {
                // The shift left by 16 clears bits 0–15, so the carry taken from bit 15 for this
                // arithmetic shift right is always false here. The result is the table halfword as
                // a signed 32-bit offset.
                uint result = (uint)((int)(ctx.R0) >> 16);
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = result;
            }
            // The target is charged as a branch and then matched with bit 0 cleared. Five targets
            // are accepted: L11, L14, L15, L69 and L107, split across two switches at 0x020492c2.
            // Any other value from the table reaches default_switch and throws SwitchError naming
            // this method and 0x020492ac.
            uint _jumpTarget = 0x020492b0 + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_jumpTarget, true);
            uint _switchValue = _jumpTarget & 0xfffffffeu;
            if (_switchValue <= 0x020492c2)
            {
                switch (_switchValue)
                {
                    case 0x020492b8: goto L11;
                    case 0x020492c2: goto L14;
                    default: goto default_switch;
                }
            }
            else
            {
                switch (_switchValue)
                {
                    case 0x020492c8: goto L15;
                    case 0x0204948e: goto L69;
                    case 0x0204968e: goto L107;
                    default: goto default_switch;
                }
            }
            default_switch:
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_02049240", 0x020492ac, _jumpTarget);
            // L11 and L14 both pass R5 in R0 to FUN_0204907C at L12 and differ only in R1: 1 here
            // and 0 at L14. R5 holds FUN_0203CCE4's result when L9 was reached from L6. Otherwise
            // it holds whatever it had after the opening calls, because this body does not set R5
            // on the route from the bhi at L3.
            L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492a0, 2, true);
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 1;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            // L12 is the join point for L11 and L14, so it starts with NoteBlock and the event
            // check. After FUN_0204907C returns, L13 goes straight to L107.
            L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492a0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020492bc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020492bc);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204907c, true); // FUN_0204907C
            ctx.R14 = 33854145;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492c0);
            Funcs.FUN_0204907C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492c0)) return;
            L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492c0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204968e, true);
            goto L107;
            L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492c0, 3, true);
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 0;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020492bc, true);
            goto L12;
            // R4 = SP + 52 is a frame buffer address, passed in R0 with R1 = 0x2c2 to FUN_0203C8C0
            // and then alone to FUN_020750A0. FUN_020750A0's result goes in R1 to FUN_02025A28
            // with R0 = 0xa. The 0x2c2 comes from the same literal at 0x02049580 that L60 reads,
            // and it also equals the 0x256 + 108 that L39 builds.
            L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492c0, 5, true);
            // add
            ctx.R4 = ctx.R13 + 52;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049580);
            ctx.R1 = 0x2c2;
            // add
            {
                uint operand = ctx.R4;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c8c0, true); // FUN_0203C8C0
            ctx.R14 = 33854163;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492d2);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492d2)) return;
            L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492c0, 3, true);
            // add
            {
                uint operand = ctx.R4;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020750a0, true); // FUN_020750A0
            ctx.R14 = 33854169;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492d8);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492d8)) return;
            L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492c0, 4, true);
            // add
            {
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R0 = 0xa;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a28, true); // FUN_02025A28
            ctx.R14 = 33854177;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492e0);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492e0)) return;
            // The word at SP + 56, four bytes into the +52 buffer, is read fresh at L18, L19 and
            // L61. Here it goes to FUN_02025A68 with R0 = 0xc.
            L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492e0, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56);
            // mov
            ctx.R0 = 0xc;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68, true); // FUN_02025A68
            ctx.R14 = 33854185;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492e8);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492e8)) return;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492e0, 6, true);
            // R7 keeps this word. It is passed with R0 = 1 to FUN_02025A68 here and with R0 = 12
            // at L25, compared with FUN_02075834's result at L25, and negated at L58. R4 = 1 is
            // the value the strh at L22 stores.
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56);
            // mov
            ctx.R0 = 0x1;
            // add
            {
                uint operand = ctx.R7;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R4 = 1;
            ctx.N = (ctx.R4 & (1u << 31)) != 0;
            ctx.Z = ctx.R4 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68, true); // FUN_02025A68
            ctx.R14 = 33854197;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492f4);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492f4)) return;
            // FUN_0203C160 gets a 32-bit constant read from the literal at 0x02049584. The same
            // call shape, with a different literal each time, recurs throughout the body.
            L20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492e0, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049584);
            ctx.R0 = 3206333263u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854203;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020492fa);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020492fa)) return;
            // FUN_02045898 gets two literals in R0 and R1, R2 = R3 = 0, and three more zero
            // arguments in frame words +0, +4 and +8 at the bottom of the stack. L66 uses the same
            // literal pair, and L97 and L102 use other pairs.
            L21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020492e0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 6, true);
            // mov
            ctx.R2 = 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R2);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R2);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049588);
            ctx.R0 = 1962876349u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204958c);
            ctx.R1 = 2179150169u;
            // mov
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true); // FUN_02045898
            ctx.R14 = 33854221;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204930c);
            Funcs.FUN_02045898(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204930c)) return;
            // A nonzero result stores R4, which is 1 from L19, into the shared halfword. It then
            // goes through L23 to L44, where FUN_0203C0D8 gets the literal at 0x02049590 before
            // L107. A zero result moves on to the retry block at L24.
            L22:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049316, true);
                goto L24;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 1, true);
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R4));
            // L23 is also entered from L36 when FUN_02040428 returns -1. In both cases the
            // halfword was set to 1 just before.
            L23:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049312);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049312);
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049590);
            ctx.R0 = 638948085u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020493cc, true);
            goto L44;
            // L24 heads a retry path. L42, L56 and L67 branch back here when their checks fail, so
            // it starts with NoteBlock and the event check. FUN_02075834's result is then compared
            // with R7 at L25.
            L24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049316);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049316);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075834, true); // FUN_02075834
            ctx.R14 = 33854235;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204931a);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204931a)) return;
            L25:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 2, true);
            // cmp
            ctx.C = ctx.R0 >= ctx.R7;
            if (ctx.C) // bhs
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204932e, true);
                goto L28;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049300, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 5, true);
            // mov
            ctx.R0 = 1;
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
            // mov
            ctx.R0 = 12;
            // add
            {
                uint operand = ctx.R7;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68, true); // FUN_02025A68
            ctx.R14 = 33854251;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204932a);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204932a)) return;
            L26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 1, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049594);
            ctx.R0 = 1360175715u;
            // L27 is a shared exit. L26, L31 and L33 each put a literal in R0 and come here, and
            // L27 forwards to L44 with R0 unchanged after the event check.
            L27:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204932c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204932c);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020493cc, true);
            goto L44;
            // The count setup starts here. R2 = 0x0219f804 is a four-byte table of signed bytes,
            // R3 is the index from 0, R4 = 0 is the count, and R0 = 0 - 1 = 0xFFFFFFFF is the
            // value each byte is compared against. Frame word +28 is also cleared here.
            L28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 5, true);
            // mov
            ctx.R4 = 0;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049598);
            ctx.R2 = 0x0219f804;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 28), ctx.R4);
            // mov
            ctx.R3 = 0;
            // sub
            ctx.R0 = ctx.R4 - 1;
            // L29–L30 loop over indices 0 to 3. Each byte is sign-extended. A byte equal to -1 is
            // skipped, a byte below 12 is skipped too, and any other byte adds 1 to R4. Example:
            // bytes 0xFF, 0x05, 0x0C and 0x14 read as -1, 5, 12 and 20, and give R4 = 2.
            L29:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049338);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049338);
            }
            // ldrsb
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8((ctx.R2 + ctx.R3));
            // cmp
            {
                // Only Z is computed, since beq needs nothing else.
                uint result = ctx.R1 - ctx.R0;
                ctx.Z = result == 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049344, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049320, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 1, true);
                // The second test is R1 < 12 signed, written inline as blt on N != V. A negative
                // R1 gives N set with V clear and is skipped.
                uint x = ctx.R1;
                uint y = 12;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
                if (ctx.N != ctx.V) // blt
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049344, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 1, true);
                    // add
                    ctx.R4 = ctx.R4 + 1;
                }
            }
            // The loop continues while R3 < 4 signed, so after index 3 the value R3 = 4 ends it. A
            // zero count skips to L32. A nonzero count first calls FUN_0203D358 here, and a
            // nonzero result from that also goes to L32, which calls FUN_0203D358 again.
            L30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 3, true);
            // add
            ctx.R3 = ctx.R3 + 1;
            // cmp
            {
                uint x = ctx.R3;
                uint y = 4;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.N != ctx.V) // blt
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049338, true);
                goto L29;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 2, true);
            // cmp
            {
                uint x = ctx.R4;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204935e, true);
                goto L32;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203d358, true); // FUN_0203D358
            ctx.R14 = 33854291;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049352);
            Funcs.FUN_0203D358(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049352)) return;
            // A zero from FUN_0203D358 here sets the halfword to 1 and leaves through L27 with the
            // literal at 0x0204959c.
            L31:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204935e, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 4, true);
                // mov
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & (1u << 31)) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh
                NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
                // ldr
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204959c);
                ctx.R0 = 1057924020u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204932c, true);
                goto L27;
            }
            // This is the same test as L31 but with the literal at 0x020495a0. A nonzero result
            // goes on to L34.
            L32:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049340, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203d358, true); // FUN_0203D358
            ctx.R14 = 33854307;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049362);
            Funcs.FUN_0203D358(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049362)) return;
            L33:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204936e, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 4, true);
                // mov
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & (1u << 31)) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh
                NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
                // ldr
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495a0);
                ctx.R0 = 3480631232u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204932c, true);
                goto L27;
            }
            // FUN_0203C160 takes a literal, then FUN_02040428 is called with R0 = 1 and its result
            // is kept in R5. R0 is built as 1 - 2 = 0xFFFFFFFF and compared with R5. Equal means
            // -1 came back, so the halfword is set to 1 and control goes to L23. Any other value
            // goes to L37 with R5 as the index.
            L34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495a4);
            ctx.R0 = 3094415190u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854325;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049374);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049374)) return;
            L35:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 3, true);
            // mov
            ctx.R0 = 1;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040428, true); // FUN_02040428
            ctx.R14 = 33854331;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204937a);
            Funcs.FUN_02040428(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204937a)) return;
            L36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049360, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049380, 2, true);
            ctx.R5 = ctx.R0;
            // mov
            ctx.R0 = 0x1;
            // sub
            ctx.R0 = ctx.R0 - 2;
            // cmp
            {
                uint x = ctx.R5;
                uint y = ctx.R0;
                uint result = x - y;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204938a, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049380, 3, true);
                // mov
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & (1u << 31)) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh
                NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049312, true);
                goto L23;
            }
            // This computes the address of element R5 in an array at 0x021a1b8c with a stride of
            // 0x256 bytes: R1 = 0x021a1b8c + 0x256 * R5. Example: R5 = 2 gives 0x4ac, so R1 =
            // 0x021a2038. The address is stored at +28 and passed in R1 to FUN_02025A28 with R0 =
            // 0xd. L80 builds the same kind of address from FUN_02040428's result at L76.
            L37:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049380, 9, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495a8);
            ctx.R4 = 0x256;
            // mov
            ctx.R0 = ctx.R5;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495ac);
            ctx.R1 = 0x021a1b8c;
            ctx.R0 = ctx.R4 * ctx.R0; // mul
            // add
            {
                uint x = ctx.R1;
                uint y = ctx.R0;
                uint result = x + y;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R0 = 0xd;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 28), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a28, true); // FUN_02025A28
            ctx.R14 = 33854365;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204939c);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204939c)) return;
            L38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049380, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493a0, 1, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495b0);
            ctx.R0 = 561534700u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true); // FUN_0203C0D8
            ctx.R14 = 33854371;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493a2);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493a2)) return;
            // R4 becomes 0x256 + 108 = 0x2c2. FUN_02076284 gets R0 = SP + 28, the address of the
            // stored element pointer rather than the pointer itself. It also gets R1 = 0x2c2, R2 =
            // 1, R3 = 0, and a fifth argument of 0 in frame word +0. L60 repeats the call with R2
            // = 0.
            L39:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493a0, 9, true);
            // mov
            ctx.R0 = 0;
            // add
            ctx.R4 = ctx.R4 + 108;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R0);
            // add
            ctx.R0 = ctx.R13 + 28;
            // add
            {
                uint operand = ctx.R4;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R2 = 1;
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076284, true); // FUN_02076284
            ctx.R14 = 33854389;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493b4);
            Funcs.FUN_02076284(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493b4)) return;
            // R1 = 0 - 1 = 0xFFFFFFFF, and a result other than -1 goes to L46. On -1, FUN_0203C160
            // and FUN_0203C2F8 are called. A result of 2 from FUN_0203C2F8 falls into L43, and any
            // other value goes back to L24 to retry.
            L40:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493a0, 4, true);
            // mov
            ctx.R1 = 0;
            // sub
            ctx.R1 = ctx.R1 - 1;
            // cmp
            {
                uint x = ctx.R0;
                uint y = ctx.R1;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020493d2, true);
                goto L46;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493a0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 1, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495b4);
            ctx.R0 = 1451189882u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854403;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493c2);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493c2)) return;
            L41:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c2f8, true); // FUN_0203C2F8
            ctx.R14 = 33854407;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493c6);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493c6)) return;
            L42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 2;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049316, true);
                goto L24;
            }
            // L43 is shared by L42, L57 and L68. It loads the literal at 0x020495b8 into R0 and
            // falls into L44.
            L43:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020493ca);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020493ca);
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495b8);
            ctx.R0 = 2785538574u;
            // L44 is the common exit of the branch that starts at L15. Whatever literal R0 holds
            // is passed to FUN_0203C0D8, and then L45 goes to L107.
            L44:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true); // FUN_0203C0D8
            ctx.R14 = 33854417;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493d0);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493d0)) return;
            L45:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204968e, true);
            goto L107;
            // R5, the element index from L36, is passed with R1 = 2 to FUN_02076A8C, and the
            // result is kept in R4. FUN_020760B4 then gets the buffer at SP + 52.
            L46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 4, true);
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 2;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076a8c, true); // FUN_02076A8C
            ctx.R14 = 33854427;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493da);
            Funcs.FUN_02076A8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493da)) return;
            L47:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493c0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493e0, 1, true);
            // add
            {
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R4 = result;
            }
            // add
            ctx.R0 = ctx.R13 + 52;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020760b4, true); // FUN_020760B4
            ctx.R14 = 33854435;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493e2);
            Funcs.FUN_020760B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493e2)) return;
            L48:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493e0, 2, true);
            // cmp
            {
                uint x = ctx.R4;
                uint y = ctx.R0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            // bge is N == V, that is R4 >= R0 signed. Example: R4 = -1 and R0 = 3 give -4 with N
            // set and V clear, so the test falls through. Otherwise the byte at 0x0219f804 + 3,
            // the last entry of the table scanned at L29, is compared with R5, and equal also goes
            // to L58.
            if (ctx.N == ctx.V) // bge
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204942e, true);
                goto L58;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493e0, 5, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049598);
            ctx.R1 = 0x0219f804;
            // mov
            ctx.R0 = 3;
            // ldrsb
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8((ctx.R1 + ctx.R0));
            // cmp
            {
                uint x = ctx.R0;
                uint y = ctx.R5;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204942e, true);
                goto L58;
            }
            // If both tests fail, the two calls are made again in the other order. FUN_020760B4
            // goes first with its result kept in R4, then FUN_02076A8C(R5, 2). L50 subtracts, R0 =
            // R4 - R0, setting all four flags. Example: 10 and 4 give R0 = 6.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493e0, 3, true);
            // add
            ctx.R0 = ctx.R13 + 52;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020760b4, true); // FUN_020760B4
            ctx.R14 = 33854455;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020493f6);
            Funcs.FUN_020760B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020493f6)) return;
            L49:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020493e0, 5, true);
            ctx.R4 = ctx.R0;
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 2;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076a8c, true); // FUN_02076A8C
            ctx.R14 = 33854465;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049400);
            Funcs.FUN_02076A8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049400)) return;
            L50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049400, 3, true);
            // sub
            {
                uint x = ctx.R4;
                uint y = ctx.R0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            // The difference goes through FUN_020182C8, then FUN_020193F8 with R1 set to a
            // literal, then FUN_02018244. These branches are charged with the state flag false,
            // while the other calls in this body pass true.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false); // FUN_020182C8
            ctx.R14 = 33854471;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049406);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049406)) return;
            L51:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049400, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495bc);
            ctx.R1 = 1120403456u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020193f8, false); // FUN_020193F8
            ctx.R14 = 33854477;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204940c);
            Funcs.FUN_020193F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204940c)) return;
            L52:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049400, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018244, false); // FUN_02018244
            ctx.R14 = 33854481;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049410);
            Funcs.FUN_02018244(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049410)) return;
            L53:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049400, 6, true);
            // FUN_02018244's R1 and R0 move to R3 and R2, so the two words it returns become the
            // third and fourth arguments of FUN_02025A78, after R0 = 0 and R1 = 0x020fecda.
            ctx.R3 = ctx.R1;
            // add
            {
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R2 = result;
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495c0);
            ctx.R1 = 0x020fecda;
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a78, true); // FUN_02025A78
            ctx.R14 = 33854493;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204941c);
            Funcs.FUN_02025A78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204941c)) return;
            // This is the same test as L41–L42: FUN_0203C160 with a literal, then FUN_0203C2F8. A
            // result of 2 goes through L57 to L43, and any other value returns to L24.
            L54:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049400, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 1, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495c4);
            ctx.R0 = 3334503403u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854499;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049422);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049422)) return;
            L55:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c2f8, true); // FUN_0203C2F8
            ctx.R14 = 33854503;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049426);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049426)) return;
            L56:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 2;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204942c, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049316, true);
                goto L24;
            }
            L57:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020493ca, true);
            goto L43;
            // neg computes R0 = 0 - R7 with all flags. Example: R7 = 5 gives 0xFFFFFFFB with C
            // clear, while R7 = 0 gives 0 with C and Z set. The result is passed to FUN_02075840.
            L58:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 3, true);
            // neg
            {
                uint x = 0;
                uint y = ctx.R7;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075840, true); // FUN_02075840
            ctx.R14 = 33854517;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049434);
            Funcs.FUN_02075840(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049434)) return;
            L59:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495c8);
            ctx.R0 = 2982628221u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true); // FUN_0203C0D8
            ctx.R14 = 33854523;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204943a);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204943a)) return;
            // This repeats the FUN_02076284 call from L39 with R0 = SP + 28, R1 = 0x2c2 from the
            // literal at 0x02049580 and frame word +0 = 0, but with R2 = 0 instead of 1. The R4 =
            // 0 set here is also what L66 stores into the three frame arguments.
            L60:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049420, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049440, 5, true);
            // mov
            ctx.R4 = 0;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049580);
            ctx.R1 = 0x2c2;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R4);
            // add
            ctx.R0 = ctx.R13 + 28;
            // mov
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076284, true); // FUN_02076284
            ctx.R14 = 33854539;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204944a);
            Funcs.FUN_02076284(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204944a)) return;
            // The word at SP + 56 goes through FUN_02017D60. The R0 and R1 left after it become R2
            // and R3 for FUN_020178B8, whose own R0 and R1 are two literals. FUN_020178B8 and
            // FUN_02018A0C are charged with the state flag false.
            L61:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049440, 3, true);
            // ldr
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02017d60, false); // FUN_02017D60
            ctx.R14 = 33854545;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049450);
            Funcs.FUN_02017D60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049450)) return;
            L62:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049440, 6, true);
            ctx.R2 = ctx.R0;
            // add
            {
                uint operand = ctx.R1;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R3 = result;
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495cc);
            ctx.R0 = 1717986918u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495d0);
            ctx.R1 = 1072588390u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020178b8, false); // FUN_020178B8
            ctx.R14 = 33854557;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204945c);
            Funcs.FUN_020178B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204945c)) return;
            L63:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049440, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018a0c, false); // FUN_02018A0C
            ctx.R14 = 33854561;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049460);
            Funcs.FUN_02018A0C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049460)) return;
            // R7 takes FUN_02018A0C's R0 and is passed with R0 = 1 to FUN_02025A68. R5 = 1 is set
            // here for the strh at L68.
            L64:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049460, 6, true);
            ctx.R7 = ctx.R0;
            // mov
            ctx.R0 = 0x1;
            // add
            {
                uint operand = ctx.R7;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R5 = 1;
            ctx.N = (ctx.R5 & (1u << 31)) != 0;
            ctx.Z = ctx.R5 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68, true); // FUN_02025A68
            ctx.R14 = 33854573;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204946c);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204946c)) return;
            L65:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049460, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495d4);
            ctx.R0 = 3506487960u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854579;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049472);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049472)) return;
            // FUN_02045898 gets the same literal pair as at L21, R2 = R3 = 0, and R4 (0) in frame
            // words +0, +4 and +8. A zero result goes back to L24. A nonzero result writes R5 to
            // the halfword and leaves through L43.
            L66:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049460, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 2, true);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R4);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049588);
            ctx.R0 = 1962876349u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204958c);
            ctx.R1 = 2179150169u;
            // mov
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true); // FUN_02045898
            ctx.R14 = 33854597;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049484);
            Funcs.FUN_02045898(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049484)) return;
            L67:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204948a, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049316, true);
                goto L24;
            }
            L68:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 2, true);
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R5));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020493ca, true);
            goto L43;
            // L69 starts the branch that the table at L10 can select. R4 is set to 0 here. In this
            // branch it is written again only by the add at L100, and L106 stores it into +20.
            L69:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 4, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495d8);
            ctx.R0 = 1537119820u;
            // mov
            ctx.R4 = 0;
            ctx.N = (ctx.R4 & (1u << 31)) != 0;
            ctx.Z = ctx.R4 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854615;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049496);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049496)) return;
            // R7 = SP + 68 is a block in the frame. FUN_02019D10 gets its address with R1 = 32,
            // and R5 also takes 32 for the subtraction that follows.
            L70:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049480, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494a0, 1, true);
            // add
            ctx.R7 = ctx.R13 + 68;
            // add
            {
                uint operand = ctx.R7;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R0 = result;
            }
            // mov
            ctx.R1 = 32;
            ctx.R5 = 32;
            ctx.N = (ctx.R5 & (1u << 31)) != 0;
            ctx.Z = ctx.R5 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019d10, true); // FUN_02019D10
            ctx.R14 = 33854627;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020494a2);
            Funcs.FUN_02019D10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020494a2)) return;
            // R5 = 32 - 33 = 0xFFFFFFFF. Words +68 and +72 take two literals, and the five words
            // +76 through +92 take R4 = 0. FUN_020457E0 is then called with R0 = the block, R1 =
            // 0xFFFFFFFF, R2 = 0 and R3 = 0xffff. The two literals are the same pair that L97
            // passes in R0 and R1 to FUN_02045898.
            L71:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494a0, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 1, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495dc);
            ctx.R0 = 2049849460u;
            // sub
            ctx.R5 = ctx.R5 - 33;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 68), ctx.R0);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495e0);
            ctx.R0 = 619532194u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495e4);
            ctx.R3 = 0xffff;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 72), ctx.R0);
            ctx.R0 = ctx.R7;
            // add
            {
                uint operand = ctx.R5;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R2 = 0;
            ctx.N = (ctx.R2 & (1u << 31)) != 0;
            ctx.Z = ctx.R2 == 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 76), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 80), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 84), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 88), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 92), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020457e0, true); // FUN_020457E0
            ctx.R14 = 33854659;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020494c2);
            Funcs.FUN_020457E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020494c2)) return;
            // A result of exactly 1 sets the halfword to 1 and exits through L73 with the literal
            // at 0x020495e8. Any other value goes to L74.
            L72:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 1;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494ce, true);
                goto L74;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 3, true);
            // mov
            ctx.R0 = 1;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495e8);
            ctx.R0 = 3264727030u;
            // L73 and L79 are joins that start with NoteBlock and the event check and lead to
            // L105, which hands R0's literal to FUN_0203C0D8.
            L73:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020494cc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020494cc);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049680, true);
            goto L105;
            L74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203d358, true); // FUN_0203D358
            ctx.R14 = 33854675;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020494d2);
            Funcs.FUN_0203D358(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020494d2)) return;
            // A zero from FUN_0203D358 sets the halfword to 1 and exits through L73 with the
            // literal at 0x020495ec. A nonzero result continues to L76.
            L75:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494de, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 4, true);
                // mov
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & (1u << 31)) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh
                NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
                // ldr
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495ec);
                ctx.R0 = 3046176608u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494cc, true);
                goto L73;
            }
            // L76 heads the outer retry loop, and L103 jumps back here when its FUN_02045898 call
            // returns 0. FUN_02040428 is called with R0 = 1, and R5 = 1 is set for the strh below.
            L76:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494c0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020494de);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020494de);
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495f0);
            ctx.R0 = 737436355u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854693;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020494e4);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020494e4)) return;
            L77:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 4, true);
            // mov
            ctx.R0 = 1;
            ctx.R5 = 1;
            ctx.N = (ctx.R5 & (1u << 31)) != 0;
            ctx.Z = ctx.R5 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040428, true); // FUN_02040428
            ctx.R14 = 33854701;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020494ec);
            Funcs.FUN_02040428(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020494ec)) return;
            L78:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 3, true);
            // The result is saved at +24 as the index that L83 passes to FUN_0203FC2C. A negative
            // result fails bge, sets the halfword to R5 (that is 1), and exits via L79. Zero or
            // above goes to L80.
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 24), ctx.R0);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.N == ctx.V) // bge
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494f8, true);
                goto L80;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 1, true);
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R5));
            L79:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020494f4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020494f4);
            }
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495f4);
            ctx.R0 = 1430593150u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049680, true);
            goto L105;
            // This builds the same element address as L37 but from the index in R0: R7 = 0x256 *
            // index and R5 = 0x021a1b8c. R1 = R5 + R7 goes to FUN_02025A28 with R0 = 0xd. After
            // FUN_0203C160, L82 recomputes R5 + R7 and stores it at +16 for the inner loop. R7 is
            // used again at L100 as the element offset.
            L80:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020494e0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049500, 4, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495a8);
            ctx.R1 = 0x256;
            ctx.R7 = ctx.R0;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495ac);
            ctx.R5 = 0x021a1b8c;
            ctx.R7 = ctx.R1 * ctx.R7; // mul
            // mov
            ctx.R0 = 0xd;
            // add
            {
                uint x = ctx.R5;
                uint y = ctx.R7;
                uint result = x + y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a28, true); // FUN_02025A28
            ctx.R14 = 33854729;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049508);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049508)) return;
            L81:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049500, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495f8);
            ctx.R0 = 1559450197u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33854735;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204950e);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204950e)) return;
            L82:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049500, 2, true);
            // add
            {
                uint x = ctx.R5;
                uint y = ctx.R7;
                uint result = x + y;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 16), ctx.R0);
            // This is the inner loop head, and L95 returns here. Word +32 is reset to 0xFFFFFFFF
            // (~0) on every pass. FUN_0203FC2C is called with R0 = 0, R1 = the index from +24 and
            // R2 = SP + 32.
            L83:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049500, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049520, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049512);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049512);
            }
            // mov
            ctx.R0 = 0;
            ctx.R0 = ~(ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 32), ctx.R0);
            // ldr
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            // add
            ctx.R2 = ctx.R13 + 32;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203fc2c, true); // FUN_0203FC2C
            ctx.R14 = 33854755;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049522);
            Funcs.FUN_0203FC2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049522)) return;
            L84:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049520, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            // A negative result, N != V, ends both loops through L104. Zero or above goes to L85.
            if (ctx.N == ctx.V) // bge
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049528, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049520, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049678, true);
                goto L104;
            }
            // A non-negative R0 is split into two signed bytes. R1 takes bits 8–15 and R0 takes
            // bits 0–7, each sign-extended by a shift left of 24 and an arithmetic shift right of
            // 24. Example: R0 = 0x0102 gives R1 = 1 and R0 = 2, and R0 = 0x00FF gives R1 = 0 and
            // R0 = -1. The cmp needs only Z.
            L85:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049520, 7, true);
            // asr
            ctx.R1 = (uint)((int)(ctx.R0) >> 8);
            // lsl
            ctx.R1 = ctx.R1 << 24;
            // lsl
            ctx.R0 = ctx.R0 << 24;
            // asr
            ctx.R1 = (uint)((int)(ctx.R1) >> 24);
            // asr
            ctx.R0 = (uint)((int)(ctx.R0) >> 24);
            // cmp
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049544, true);
            }
            else
            {
                // With R1 = 0, the low byte picks a 0x14-byte entry: R5 = R0 * 0x14 and R0 =
                // element + R5. R2 is the halfword at entry + 20.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049520, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049540, 2, true);
                ctx.R5 = ctx.R0;
                // mov
                ctx.R2 = 0x14;
                // ldr
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
                ctx.R5 = ctx.R2 * ctx.R5; // mul
                ctx.R0 = ctx.R0 + ctx.R5; // add
                // ldrh
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049554, true);
                goto L87;
            }
            // With R1 nonzero, the same entry offset is used, but R2 is the halfword at entry +
            // 0xc8, which is 0xb4 bytes past the +20 of the R1 = 0 case. Example: R0 = 3 gives R5
            // = 60, so R2 comes from element + 260 instead of element + 80.
            L86:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049540, 8, true);
            ctx.R5 = ctx.R0;
            // mov
            ctx.R2 = 0x14;
            // ldr
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
            ctx.R5 = ctx.R2 * ctx.R5; // mul
            ctx.R0 = ctx.R0 + ctx.R5; // add
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0xc8;
            // ldrh
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
            // R1 is tested again to pick R0: the halfword at entry + 0x26 when R1 = 0, or at entry
            // + 0xda at L88 when it is not. 0xda - 0x26 is also 0xb4, so both halfwords come from
            // the same 0xb4-shifted group that R2 came from.
            L87:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049540, 2, true);
            // cmp
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204955c, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049540, 2, true);
                // ldrh
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x26);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049560, true);
                goto L89;
            }
            L88:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049540, 2, true);
            // add
            ctx.R0 = ctx.R0 + 0xda;
            // ldrh
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // The second halfword is kept at +12, where L93 and L99 read it. The first, R2, goes
            // as R1 with R0 = SP + 100 to FUN_0203C8C0. The buffer then goes to FUN_020750A0,
            // whose result is passed in R1 to FUN_02025A28 with R0 = 0xa. This repeats the L15
            // sequence with another buffer and another R1.
            L89:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049560, 5, true);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 12), ctx.R0);
            // add
            ctx.R0 = ctx.R13 + 100;
            // add
            {
                uint operand = ctx.R2;
                uint result = operand + 0;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c8c0, true); // FUN_0203C8C0
            ctx.R14 = 33854827;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204956a);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204956a)) return;
            L90:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049560, 3, true);
            // add
            ctx.R0 = ctx.R13 + 100;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020750a0, true); // FUN_020750A0
            ctx.R14 = 33854833;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049570);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049570)) return;
            L91:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049560, 4, true);
            // add
            {
                uint operand = ctx.R0;
                uint result = operand + 0;
                ctx.C = result < operand;
                ctx.V = ((operand ^ result) & result) >> 31 != 0;
                ctx.R1 = result;
            }
            // mov
            ctx.R0 = 0xa;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a28, true); // FUN_02025A28
            ctx.R14 = 33854841;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049578);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049578)) return;
            // JumpCycles to 0x02049600 is charged before falling into L93, the next label, so this
            // branch costs cycles without changing control flow. L93 then calls FUN_02025A78 with
            // R0 = 0xc, R1 = 0x020fee0a and R2 = the halfword from +12.
            L92:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049560, 2, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020495fc);
            ctx.R1 = 0x020fee0a;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049600, true);
            L93:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 4, true);
            // ldr
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
            // mov
            ctx.R0 = 0xc;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a78, true); // FUN_02025A78
            ctx.R14 = 33854985;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049608);
            Funcs.FUN_02025A78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049608)) return;
            // The byte at SP + 102, two bytes into the +100 buffer, is compared with 25. Any other
            // value calls FUN_0203C0D8 with a literal and loops back to L83 to call FUN_0203FC2C
            // again with a fresh -1 at +32. A value of 25 goes on to L96.
            L94:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 4, true);
            // add
            ctx.R0 = ctx.R13 + 100;
            // ldrb
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 25;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049618, true);
                goto L96;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496a8);
            ctx.R0 = 897750939u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true); // FUN_0203C0D8
            ctx.R14 = 33854999;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049616);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049616)) return;
            L95:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049512, true);
            goto L83;
            // After FUN_0203C160, FUN_02045898 gets the literal pair also written at +68/+72 in
            // L71, with R2 = R3 = 0 and frame words +0, +4 and +8 cleared. A nonzero result
            // reloads 0x020fcdec into R0, sets the halfword at its +2 to 1 and exits through L79.
            L96:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496ac);
            ctx.R0 = 3002938233u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33855007;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204961e);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204961e)) return;
            L97:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049600, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049620, 9, true);
            // mov
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R0);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496b0);
            ctx.R0 = 2049849460u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496b4);
            ctx.R1 = 619532194u;
            // mov
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true); // FUN_02045898
            ctx.R14 = 33855027;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049632);
            Funcs.FUN_02045898(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049632)) return;
            L98:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049620, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204963e, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049620, 4, true);
                // ldr
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496b8);
                ctx.R0 = 0x020fcdec;
                // mov
                ctx.R1 = 1;
                ctx.N = (ctx.R1 & (1u << 31)) != 0;
                ctx.Z = ctx.R1 == 0;
                // strh
                NTRModern.ARM9.Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494f4, true);
                goto L79;
            }
            // A zero result passes the halfword kept at +12 to FUN_02075840.
            L99:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049620, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049640, 2, true);
            // ldr
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075840, true); // FUN_02075840
            ctx.R14 = 33855045;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049644);
            Funcs.FUN_02075840(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049644)) return;
            // This rebuilds the element address as 0x021a1b8c + R7 and adds the entry offset R5
            // from L85–L86. The halfword at element + R5 + 0xda is added to R4, and FUN_02076540
            // gets element + 0xc8 + R5. Example: with R7 = 0 and R5 = 20, the sum reads 0x021a1b8c
            // + 0xee, and R0 is 0x021a1b8c + 0xdc.
            L100:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049640, 10, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496bc);
            ctx.R0 = 0x021a1b8c;
            // add
            ctx.R1 = ctx.R0 + ctx.R7;
            // add
            ctx.R0 = ctx.R1 + ctx.R5;
            // add
            ctx.R0 = ctx.R0 + 0xda;
            // ldrh
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // add
            ctx.R1 = ctx.R1 + 0xc8;
            // add
            ctx.R4 = ctx.R4 + ctx.R0;
            // add
            {
                uint x = ctx.R1;
                uint y = ctx.R5;
                uint result = x + y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076540, true); // FUN_02076540
            ctx.R14 = 33855065;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049658);
            Funcs.FUN_02076540(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049658)) return;
            // After FUN_0203C160, FUN_02045898 gets a third literal pair with zeros. A zero result
            // goes back to L76 for another FUN_02040428 call, and a nonzero result falls into
            // L104.
            L101:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049640, 3, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496c0);
            ctx.R0 = 574762728u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true); // FUN_0203C160
            ctx.R14 = 33855071;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204965e);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204965e)) return;
            L102:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049640, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049660, 9, true);
            // mov
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R0);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496c4);
            ctx.R0 = 35035377u;
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496c8);
            ctx.R1 = 2355322031u;
            // mov
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.N = (ctx.R3 & (1u << 31)) != 0;
            ctx.Z = ctx.R3 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true); // FUN_02045898
            ctx.R14 = 33855091;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049672);
            Funcs.FUN_02045898(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049672)) return;
            L103:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049660, 2, true);
            // cmp
            {
                uint x = ctx.R0;
                uint y = 0;
                uint result = x - y;
                ctx.N = (result & (1u << 31)) != 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) // bne
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049678, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049660, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020494de, true);
                goto L76;
            }
            // This sets the halfword at 0x020fcdee to 1 and loads the literal at 0x020496cc, which
            // L105 passes to FUN_0203C0D8. L104 is reached from L103 and from L84 when
            // FUN_0203FC2C returns a negative value.
            L104:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049660, 4, true);
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496b8);
            ctx.R0 = 0x020fcdec;
            // mov
            ctx.R1 = 1;
            ctx.N = (ctx.R1 & (1u << 31)) != 0;
            ctx.Z = ctx.R1 == 0;
            // strh
            NTRModern.ARM9.Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            // ldr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020496cc);
            ctx.R0 = 1116055309u;
            L105:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true); // FUN_0203C0D8
            ctx.R14 = 33855109;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049684);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049684)) return;
            // R0 = ~0 = 0xFFFFFFFF, and R4 is stored at +20 unless it equals that value. Each
            // route into L105 starts at L69, where R4 was set to 0, and the add at L100 is the
            // only other write to R4 in this body. Example: two passes at L100 reading 5 and 7
            // store 12.
            L106:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 4, true);
            // mov
            ctx.R0 = 0;
            ctx.R0 = ~(ctx.R0);
            // cmp
            {
                uint x = ctx.R4;
                uint y = ctx.R0;
                uint result = x - y;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >> 31 != 0;
            }
            if (ctx.Z) // beq
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204968e, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 1, true);
                NTRModern.ARM9.Memory.Write32((ctx.R13 + 20), ctx.R4);
            }
            // Every path to the exit passes here. FUN_0205C7B4 and FUN_0205C264 are both called
            // with R0 = 0, against the R0 = 1 calls made at L0–L1.
            L107:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 3, true);
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4, true); // FUN_0205C7B4
            ctx.R14 = 33855125;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02049694);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049694)) return;
            L108:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 3, true);
            // mov
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c264, true); // FUN_0205C264
            ctx.R14 = 33855131;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204969a);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204969a)) return;
            // FUN_020A4490 gets the entry R0 saved at +40 and the word at +20, which is 0 unless
            // L106 stored R4 there.
            L109:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049680, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020496a0, 1, true);
            // ldr
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
            // ldr
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4490, true); // FUN_020A4490
            ctx.R14 = 33855139;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020496a2);
            Funcs.FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020496a2)) return;
            // This block adds a flat 1 cycle to its fetch cost. R0 = 1 is the return value. SP
            // moves back up by 116, and R4–R7 and the saved LR are read from the five slots the
            // prologue wrote, with SequentialSaving credited as at entry.
            L110:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020496a0, 3, true);
            // mov
            ctx.R0 = 1;
            ctx.N = (ctx.R0 & (1u << 31)) != 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R13 = (ctx.R13 + 116);
            uint stackPointer = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(stackPointer);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(stackPointer + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(stackPointer + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(stackPointer + 12);
            // jumpAddress keeps bit 0, which JumpCycles below and the CPSR write use as the state
            // flag. The comparisons use it with bit 0 cleared.
            uint jumpAddress = NTRModern.ARM9.Memory.Read32(stackPointer + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stackPointer, 5, false);
            ctx.R13 = stackPointer + 20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1u) != 0);
            // A popped LR equal to returnAddress is a plain return and skips straight to the CPSR
            // update. Otherwise the address, with bit 0 cleared, is matched against every
            // branch-target label of this body, and execution continues there as an in-body jump.
            if ((jumpAddress & 0xfffffffeu) != returnAddress)
            {
                uint returnTarget = jumpAddress & 0xfffffffeu;
                switch (returnTarget)
                {
                    case 0x0204927e: goto L4;
                    case 0x02049284: goto L5;
                    case 0x0204929c: goto L9;
                    case 0x020492a2: goto L10;
                    case 0x020492b8: goto L11;
                    case 0x020492bc: goto L12;
                    case 0x020492c2: goto L14;
                    case 0x020492c8: goto L15;
                    case 0x02049312: goto L23;
                    case 0x02049316: goto L24;
                    case 0x0204932c: goto L27;
                    case 0x0204932e: goto L28;
                    case 0x02049338: goto L29;
                    case 0x02049344: goto L30;
                    case 0x0204935e: goto L32;
                    case 0x0204936e: goto L34;
                    case 0x0204938a: goto L37;
                    case 0x020493ca: goto L43;
                    case 0x020493cc: goto L44;
                    case 0x020493d2: goto L46;
                    case 0x0204942c: goto L57;
                    case 0x0204942e: goto L58;
                    case 0x0204948a: goto L68;
                    case 0x0204948e: goto L69;
                    case 0x020494cc: goto L73;
                    case 0x020494ce: goto L74;
                    case 0x020494de: goto L76;
                    case 0x020494f4: goto L79;
                    case 0x020494f8: goto L80;
                    case 0x02049512: goto L83;
                    case 0x02049528: goto L85;
                    case 0x02049544: goto L86;
                    case 0x02049554: goto L87;
                    case 0x0204955c: goto L88;
                    case 0x02049560: goto L89;
                    case 0x02049600: goto L93;
                    case 0x02049618: goto L96;
                    case 0x0204963e: goto L99;
                    case 0x02049678: goto L104;
                    case 0x02049680: goto L105;
                    case 0x0204968e: goto L107;
                }
                // Unsigned wraparound makes this single compare a range test for 0x02049242 up to
                // 0x020496cf. Example: 0x02049250 gives 0xe and throws JumpError, while 0x02000000
                // wraps to a large value and passes. An address inside the body that matches no
                // label throws, and one outside it runs through IndirectJump.
                if (returnTarget - 0x02049242 < 0x48e)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02049240", 0x020496a6, jumpAddress);
                }
                // R14 is saved before IndirectJump runs the target, and TailJump then receives
                // that saved value together with returnAddress.
                uint savedLinkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLinkRegister, returnAddress);
            }
            // This clears CPSR bit 5, the Thumb state bit, and sets it again from bit 0 of the
            // return address. It runs on the plain return path and also whenever TailJump returns.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((jumpAddress & 1u) << 5), 0xff);
        }
    }
}
