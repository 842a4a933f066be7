/*
 * Emulates one ARM9 routine on the register file in ctx, taking a mode value in R0 that is kept in
 * R5 for most of the method. For modes 6 and 7 it first asks FUN_020C9E64 with 0x30A or 0x312 and
 * leaves early on a nonzero answer. Every mode then fills a stack buffer through FUN_020326DC and
 * leaves if bit 0 of its halfword at offset 30 is set. Two loops, over 4 and 15 slots, add the
 * results of FUN_02076A8C into R6, which becomes 1 if the total reaches 10000 and 0 otherwise.
 * That flag steers a state word at offset 0x18 of an object fetched by a virtual call, and the
 * mode picks the closing work: modes 6 and 7 may poll FUN_0203356C, set bit 20 at offset 0x10 and
 * call FUN_020C9ED4, while other modes call FUN_020C9ED4 directly.
 */
#pragma warning disable CS8981

using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its argument in ctx.R0 and returns by jumping to the return address it saved, not
        /// through a C# value. The caller's R13 must have at least 0x40 writable bytes below it,
        /// because the frame uses 0x18 bytes of saved registers plus 0x28 bytes of locals.
        /// NoteEntry records the entry address before the resume check, so a resumed entry is
        /// recorded too.
        /// </summary>
        public static void FUN_02064780(RecompContext ctx) { LibRecomp.ARM9.Recomp.NoteEntry(0x2064780);
            // Holds the entry R14 with bit 0 cleared. At the end it is compared with the popped
            // return address to tell a normal return to the caller from a jump elsewhere. It is
            // taken before the resume jumps, so it is set on every path.
            uint savedInstrSet = ctx.R14 & 4294967294u;
            // When a resume is pending, each listed address is a label in this method, and a match
            // jumps straight to it without running the prologue. Nothing is pushed again on that
            // path, so ctx and the stack must already hold this frame as it was when that point
            // was left. Many of the addresses are return points just after a call. Others are
            // branch targets, such as the loop heads 0x20647E0 and 0x2064830. If no address
            // matches, execution falls through to a fresh start below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064792)) { goto L_2064792; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064798)) { goto L_2064798; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647A4)) { goto L_20647A4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647A8)) { goto L_20647A8; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647C2)) { goto L_20647C2; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647D2)) { goto L_20647D2; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647D4)) { goto L_20647D4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647D8)) { goto L_20647D8; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647DA)) { goto L_20647DA; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647E0)) { goto L_20647E0; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647E6)) { goto L_20647E6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20647F4)) { goto L_20647F4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064812)) { goto L_2064812; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206481C)) { goto L_206481C; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064826)) { goto L_2064826; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064828)) { goto L_2064828; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064830)) { goto L_2064830; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064836)) { goto L_2064836; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064858)) { goto L_2064858; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064864)) { goto L_2064864; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064866)) { goto L_2064866; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064876)) { goto L_2064876; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064878)) { goto L_2064878; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064880)) { goto L_2064880; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064884)) { goto L_2064884; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064886)) { goto L_2064886; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206488E)) { goto L_206488E; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206489A)) { goto L_206489A; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648A6)) { goto L_20648A6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648B6)) { goto L_20648B6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648C4)) { goto L_20648C4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648CE)) { goto L_20648CE; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648DA)) { goto L_20648DA; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648E0)) { goto L_20648E0; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648E4)) { goto L_20648E4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648EE)) { goto L_20648EE; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20648FA)) { goto L_20648FA; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064904)) { goto L_2064904; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064912)) { goto L_2064912; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206491C)) { goto L_206491C; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206492C)) { goto L_206492C; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064930)) { goto L_2064930; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206493A)) { goto L_206493A; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064948)) { goto L_2064948; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206494A)) { goto L_206494A; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206494C)) { goto L_206494C; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064962)) { goto L_2064962; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064970)) { goto L_2064970; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064982)) { goto L_2064982; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064984)) { goto L_2064984; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064988)) { goto L_2064988; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206498E)) { goto L_206498E; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649A2)) { goto L_20649A2; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649B6)) { goto L_20649B6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649C4)) { goto L_20649C4; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649D6)) { goto L_20649D6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649D8)) { goto L_20649D8; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649DC)) { goto L_20649DC; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649E2)) { goto L_20649E2; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649F6)) { goto L_20649F6; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20649FE)) { goto L_20649FE; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064A06)) { goto L_2064A06; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064A08)) { goto L_2064A08; }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2064A0E)) { goto L_2064A0E; }
            }
            // Charges the first five instructions, records the block, and runs any due scheduler
            // events before registers or memory change, so an event sees the state as it was on
            // entry.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2064780);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2064780); }
            // Pushes R3-R7 and the return address from R14 in ascending order, with R3 at the
            // lowest address. The epilogue at L_2064A0E reads them back from the same offsets, so
            // the two lists must stay in step.
            uint oldSp = ctx.R13;
            uint sp = oldSp - 0x18;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            // Subtracts a saving for the six sequential stores from the cycle count. The epilogue
            // does the same for its six loads.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            // Leaves R13 0x40 below its entry value: 0x18 bytes of saved registers, then 0x28
            // bytes of locals. Among the locals, [sp] takes the stacked argument for FUN_020326DC,
            // and sp+4 up to sp+0x27 is the 0x24-byte buffer that call receives.
            ctx.R13 = oldSp - 0x18;
            ctx.R13 = ctx.R13 - 0x28;
            // R5 keeps the mode argument until the mode dispatch at L_206494C. R0 is reused from
            // here on for scratch values and call results.
            ctx.R5 = ctx.R0;
            {
                // Compares the mode with 6. Mode 6 goes on to the FUN_020C9E64 check, and any
                // other mode goes to the comparison with 7 at L_2064798.
                uint reg = ctx.R5;
                uint imm = 0x6;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                // A taken branch charges JumpCycles for its target, while a fall-through charges
                // FetchCycles for the instructions it runs. The same split is used at every branch
                // below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064798, true);
                goto L_2064798;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 4, true);
            // ReadWordCycles charges a read of a constant word stored after the method's code.
            // 0x2064A14 is charged here as 0x30A is loaded, and it is charged again where 0x30A is
            // loaded on the mode 6 exit path.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A14);
            // Calls FUN_020C9E64 with R0 = 0x30A and R1 = 0. The same 0x30A is passed in R1 to
            // FUN_020C9ED4 on the mode 6 exit path.
            ctx.R0 = 0x30A;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9E64, true);
            // Return address 33965971 is 0x2064793, which is the address of L_2064792 with bit 0
            // set. Every call in this method sets R14 the same way, to its return label plus one.
            ctx.R14 = 33965971;
            // PushActiveCall and PopActiveCall bracket the call with its return point. Afterwards,
            // if an unwind is in progress and TryResumeAt does not accept 0x2064792, the method
            // returns at once. That return skips the epilogue and leaves R13 where the frame put
            // it. The same pattern follows every call below.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064792);
            Funcs.FUN_020C9E64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064792)) { return; }
        L_2064792:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 2, true);
            {
                // A nonzero answer from FUN_020C9E64 ends mode 6 at once through the epilogue.
                // Zero continues to the buffer query at L_20647A8.
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647A8, true);
                goto L_20647A8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
            goto L_2064A0E;
        L_2064798:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 2, true);
            {
                // Modes other than 6 and 7 skip the FUN_020C9E64 check and go straight to
                // L_20647A8.
                uint reg = ctx.R5;
                uint imm = 0x7;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647A8, true);
                goto L_20647A8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064780, 2, true) + CPUTiming.FetchCycles(0x20647A0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A18);
            // Mode 7 makes the same check with 0x312, the value later passed to FUN_020C9ED4 on
            // the mode 7 exit path.
            ctx.R0 = 0x312;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9E64, true);
            ctx.R14 = 33965989;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20647A4);
            Funcs.FUN_020C9E64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20647A4)) { return; }
        L_20647A4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647A0, 2, true);
            {
                // A nonzero answer sends mode 7 to L_20647D8, which only jumps to the epilogue.
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647D8, true);
                goto L_20647D8;
            }
        L_20647A8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647A0, 12, true) + CPUTiming.FetchCycles(0x20647C0, 1, true);
            // Sets up FUN_020326DC. The value 3 goes to [sp], where the ARM calling standard
            // places a fifth argument. R0 points at the buffer at sp+4, R2 becomes 1 << 12 =
            // 0x1000, and R3 takes the low 16 bits of the mode.
            ctx.R0 = 0x3;
            Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A1C);
            // R1 follows two pointers, first the word at 0x219C078 + 0x58 and then the word at
            // offset 0xC of that, and then adds 0xA4. The word at 0x219C078 + 0x58 is also the
            // object used for every virtual call later in the method.
            ctx.R1 = 0x219C078;
            ctx.R2 = 0x1;
            ctx.R1 = Loads.Word(ctx.R1 + 0x58);
            // Shifting left and then right by 16 keeps only the low half of the mode. For example,
            // 7 stays 7, and 0x10007 would become 7.
            ctx.R3 = ctx.R5 << 16;
            ctx.R1 = Loads.Word(ctx.R1 + 0xC);
            ctx.R0 = ctx.R13 + 4;
            {
                uint a = ctx.R1;
                uint b = 0xA4;
                uint resultee = a + b;
                ctx.V = (int)((a ^ resultee) & (b ^ resultee)) < 0;
                ctx.R1 = resultee;
            }
            ctx.R2 = ctx.R2 << 12;
            {
                uint value = ctx.R3 >> 16;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = (ctx.R3 & 0x8000) != 0;
                ctx.R3 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20326DC, false);
            ctx.R14 = 33966019;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20647C2);
            Funcs.FUN_020326DC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20647C2)) { return; }
        L_20647C2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 6, true);
            // Reads the halfword at sp+4+30 = sp+34 from the filled buffer and keeps only bit 0,
            // by shifting it up to bit 31 and back down. For example, 0x0003 gives 1 and 0x0002
            // gives 0.
            ctx.R0 = ctx.R13 + 4;
            ctx.R0 = Loads.Halfword(ctx.R0 + 30);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            {
                // R0 ends as 1 when the bit was set and 0 otherwise. A 1 goes through L_20647D8 to
                // the epilogue and skips all remaining work, while a 0 reaches L_20647DA.
                uint result = ctx.R0 - 1;
                ctx.Z = result == 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647D2, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 2, true);
                ctx.R0 = 0x1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647D4, true);
                goto L_20647D4;
            }
        L_20647D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 1, true);
            ctx.R0 = 0x0;
        L_20647D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 2, true);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647DA, true);
                goto L_20647DA;
            }
        L_20647D8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
            goto L_2064A0E;
        L_20647DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647C0, 3, true);
            // R7 takes the buffer word at sp+0x24, which is offset 0x20 inside the buffer. It is
            // passed as R0 to every FUN_02030D38 call in both loops. R6 starts the running total
            // at zero, and R4 starts the slot index at zero.
            ctx.R7 = Loads.Word(ctx.R13 + 0x24);
            ctx.R6 = 0x0;
            ctx.R4 = 0x0;
        L_20647E0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647E0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20647E0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20647E0); }
            {
                // Passes the slot index as R0 to FUN_0205D68C. The result is used as an offset
                // into a table of signed bytes.
                uint reg = ctx.R4;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205D68C, true);
            ctx.R14 = 33966055;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20647E6);
            Funcs.FUN_0205D68C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20647E6)) { return; }
        L_20647E6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647E0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A20);
            ctx.R1 = 0x219F7F4;
            // Reads a signed byte from the table at 0x219F7F4 at the returned offset. A negative
            // entry, such as 0xFF read as -1, skips the slot. After comparing with zero, N != V is
            // the signed less-than test.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064828, true);
                goto L_2064828;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647E0, 3, true);
            {
                // Calls FUN_0205D68C a second time with the same index, because R0 now holds the
                // first table's byte. Its result indexes the second table at 0x219F804, and a
                // negative byte there also skips the slot.
                uint reg = ctx.R4;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205D68C, true);
            ctx.R14 = 33966069;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20647F4);
            Funcs.FUN_0205D68C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20647F4)) { return; }
        L_20647F4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647E0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A24);
            ctx.R1 = 0x219F804;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064828, true);
                goto L_2064828;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20647E0, 2, true) + CPUTiming.FetchCycles(0x2064800, 9, true);
            // Builds the address of the slot's record. R4 << 2 plus R4 is 5 * R4, and << 6 makes
            // that 320 * R4. Adding 0x219C9AC, 0x44 and 0x30 gives 0x219C9AC + 0x280 + 0x74 =
            // 0x219CCA0 for slot 2. FUN_02030D38 receives R7 in R0, that address in R1 and
            // 0x20FF97C in R2.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R2 = ctx.R1 << 6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A28);
            ctx.R1 = 0x219C9AC;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R1 = ctx.R1 + 0x44;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A2C);
            ctx.R2 = 0x20FF97C;
            {
                uint reg = ctx.R1;
                uint imm = 0x30;
                uint resultee = reg + imm;
                ctx.N = (int)resultee < 0;
                ctx.Z = resultee == 0;
                ctx.C = resultee < reg;
                ctx.V = (int)((reg ^ resultee) & (imm ^ resultee)) < 0;
                ctx.R1 = resultee;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030D38, false);
            ctx.R14 = 33966099;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064812);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064812)) { return; }
        L_2064812:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064800, 2, true);
            {
                // A zero result from FUN_02030D38 skips the slot without adding anything.
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064828, true);
                goto L_2064828;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064800, 3, true);
            {
                uint reg = ctx.R4;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205D68C, true);
            ctx.R14 = 33966109;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206481C);
            Funcs.FUN_0205D68C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206481C)) { return; }
        L_206481C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064800, 2, true) + CPUTiming.FetchCycles(0x2064820, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A24);
            ctx.R1 = 0x219F804;
            // R0 becomes the signed byte from 0x219F804 at the offset from a third FUN_0205D68C
            // call, and R1 is set to 1. The return value of FUN_02076A8C is then added to R6.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            {
                uint value = 0x1;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A8C, true);
            ctx.R14 = 33966119;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064826);
            Funcs.FUN_02076A8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064826)) { return; }
        L_2064826:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 1, true);
            // R6 is a plain 32-bit total that is compared with 10000 only after both loops finish.
            ctx.R6 = ctx.R6 + ctx.R0;
        L_2064828:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 3, true);
            // Advances the index and loops while R4 < 4 as a signed compare, so slots 0, 1, 2 and
            // 3 are visited. R4 is then reset to 0 for the second loop.
            ctx.R4 = ctx.R4 + 0x1;
            {
                uint reg = ctx.R4;
                uint imm = 0x4;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20647E0, true);
                goto L_20647E0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 1, true);
            ctx.R4 = 0x0;
        L_2064830:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2064830);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2064830); }
            {
                // Calls FUN_0205E9AC with the slot index, and a zero result skips the slot.
                uint reg = ctx.R4;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205E9AC, true);
            ctx.R14 = 33966135;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064836);
            Funcs.FUN_0205E9AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064836)) { return; }
        L_2064836:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064866, true);
                goto L_2064866;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064820, 3, true) + CPUTiming.FetchCycles(0x2064840, 6, true);
            // Record address for this table is 0x219CEAC + 320 * R4, again 320 bytes per slot.
            // Slot 1 gives 0x219CFEC.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A30);
            ctx.R0 = 0x219CEAC;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x24);
            // Bit 1 of the halfword at record offset 0x24 must be set. Shifting left by 30 moves
            // it to bit 31, and shifting right by 31 leaves it alone. For example, 0x0002 passes
            // and 0x0001 is skipped.
            ctx.R0 = ctx.R0 << 30;
            {
                uint value = ctx.R0 >> 31;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064866, true);
                goto L_2064866;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064840, 6, true);
            // Adds 0x44 and then 0x30, as in the first loop, and calls FUN_02030D38 with R7, but
            // with 0x20FF988 in R2 in place of 0x20FF97C.
            ctx.R1 = ctx.R1 + 0x44;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A34);
            ctx.R2 = 0x20FF988;
            ctx.R0 = ctx.R7;
            {
                uint reg = ctx.R1;
                uint imm = 0x30;
                uint resultee = reg + imm;
                ctx.N = (int)resultee < 0;
                ctx.Z = resultee == 0;
                ctx.C = resultee < reg;
                ctx.V = (int)((reg ^ resultee) & (imm ^ resultee)) < 0;
                ctx.R1 = resultee;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030D38, false);
            ctx.R14 = 33966169;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064858);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064858)) { return; }
        L_2064858:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064840, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064866, true);
                goto L_2064866;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064840, 2, true) + CPUTiming.FetchCycles(0x2064860, 2, true);
            {
                // Unlike the first loop, FUN_02076A8C receives the slot index itself in R0, with
                // R1 = 1. Its result is again added to R6.
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            {
                uint value = 0x1;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A8C, true);
            ctx.R14 = 33966181;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064864);
            Funcs.FUN_02076A8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064864)) { return; }
        L_2064864:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 1, true);
            ctx.R6 = ctx.R6 + ctx.R0;
        L_2064866:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 3, true);
            // Loops while R4 < 15, so slots 0 through 14 are visited.
            ctx.R4 = ctx.R4 + 0x1;
            {
                uint reg = ctx.R4;
                uint imm = 0xF;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064830, true);
                goto L_2064830;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A38);
            // Turns the total into a flag. A signed compare with 10000 (0x2710) leaves R6 = 0
            // below it and R6 = 1 at or above it. A total of 9999 gives 0, 10000 gives 1, and a
            // total that wrapped past 0x7FFFFFFF to a negative value gives 0.
            ctx.R0 = 0x2710;
            {
                uint reg = ctx.R6;
                uint imm = ctx.R0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064876, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 2, true);
                ctx.R6 = 0x1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064878, true);
                goto L_2064878;
            }
        L_2064876:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 1, true);
            ctx.R6 = 0x0;
        L_2064878:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 2, true);
            {
                // Chooses the R2 argument for the first virtual call: 0x43 for modes 6 and 7, and
                // 0x41 for every other mode.
                uint result = ctx.R5 - 0x6;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064880, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064860, 2, true);
                {
                    uint result = ctx.R5 - 0x7;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064884, true);
                    goto L_2064884;
                }
            }
        L_2064880:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 2, true);
            ctx.R2 = 0x43;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064886, true);
            goto L_2064886;
        L_2064884:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 1, true);
            ctx.R2 = 0x41;
        L_2064886:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 3, true);
            // R3 is 1 for mode 7 and 0 for every other mode, including mode 6.
            ctx.R3 = 0x1;
            {
                uint reg = ctx.R5;
                uint imm = 0x7;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206488E, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 1, true);
                ctx.R3 = 0x0;
            }
        L_206488E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A1C);
            // Makes a virtual call through the object stored at 0x219C078 + 0x58. The object's
            // first word is read as a table of code addresses, and the entry at offset 0x2C is
            // called with the object in R0, 0x52 in R1, and the R2 and R3 chosen above. LookupFunc
            // turns the address into the method to invoke, and bit 0 of the address is passed to
            // JumpCycles.
            ctx.R0 = 0x219C078;
            {
                uint value = 0x52;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 0x58);
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R4 + 0x2C);
            {
                uint target = ctx.R4;
                ctx.R14 = 33966235;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 33966235;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206489A)) { return; }
        L_206489A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 2, true);
            {
                // The returned pointer is kept in R4. Zero skips the whole state update and goes
                // to the mode dispatch at L_206494C.
                uint value = ctx.R0;
                ctx.Z = value == 0;
                ctx.R4 = value;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064880, 1, true) + CPUTiming.FetchCycles(0x20648A0, 2, true);
            // R0 becomes the inverse of the threshold flag: 1 when R6 is 0, and 0 when R6 is 1.
            ctx.R0 = 0x1;
            {
                uint value = ctx.R6;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648A6, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 1, true);
                ctx.R0 = 0x0;
            }
        L_20648A6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 3, true);
            {
                // Z is set from that inverse before R0 is reloaded, and the load does not change
                // the flags, so the branch still tests the inverse. Below the threshold goes to
                // L_20648FA, and at or above it stays here. In both cases R0 now holds the state
                // word at offset 0x18.
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648FA, true);
                goto L_20648FA;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 2, true);
            {
                // At or above the threshold, state 0xB first needs FUN_0203356C, called on the
                // word at offset 8, to return nonzero. If it does, FUN_02033404(obj, 0, 0) runs.
                // If it does not, the update ends and the state stays at 0xB.
                uint reg = ctx.R0;
                uint imm = 0xB;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648C4, true);
                goto L_20648C4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966263;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20648B6);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20648B6)) { return; }
        L_20648B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648A0, 3, true) + CPUTiming.FetchCycles(0x20648C0, 2, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R1 = 0x0;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966277;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20648C4);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20648C4)) { return; }
        L_20648C4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648C0, 3, true);
            // Reloads the state, because the call may have changed it, and resets any value above
            // 10 to 0 using an unsigned compare. For example, 12 becomes 0 and 10 stays 10.
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            {
                uint reg = ctx.R0;
                uint imm = 0xA;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
            }
            if (!ctx.C || ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648CE, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648C0, 2, true);
                ctx.R0 = 0x0;
                Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            }
        L_20648CE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648C0, 3, true);
            // State 0 moves to 1. FUN_02033404 is called with R1 = 1 and R2 = 0, and the new state
            // is written from R7 after the call. R7 carries the value because, under the ARM
            // calling standard, the callee may change R0-R3 but must keep R7.
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648E4, true);
                goto L_20648E4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648C0, 3, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R7 = 0x1;
            ctx.R1 = 0x1;
        L_20648DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648C0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20648DA);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20648DA); }
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966305;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20648E0);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20648E0)) { return; }
        L_20648E0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 2, true);
            // The state write comes after the call and takes its value from R7, so the value
            // stored equals the R1 that was passed.
            Memory.Write32(ctx.R4 + 0x18, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
            goto L_206494C;
        L_20648E4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 2, true);
            {
                // State 1 moves to 2 only if FUN_0203356C, called on the word at offset 8, returns
                // nonzero. On this path any other state is left as it is; for example, a state of
                // 10 stays 10.
                uint reg = ctx.R0;
                uint imm = 0x1;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966319;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20648EE);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20648EE)) { return; }
        L_20648EE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 4, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R7 = 0x2;
            ctx.R1 = 0x2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20648DA, true);
            goto L_20648DA;
        L_20648FA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 2, true);
            {
                // Below the threshold, state 1 first gets FUN_02033404(obj, 2, 0) if FUN_0203356C
                // on the word at offset 8 returns nonzero. A zero result ends the update with the
                // state still at 1.
                uint reg = ctx.R0;
                uint imm = 0x1;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064912, true);
                goto L_2064912;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20648E0, 1, true) + CPUTiming.FetchCycles(0x2064900, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966341;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064904);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064904)) { return; }
        L_2064904:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064900, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064900, 5, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R1 = 0x2;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966355;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064912);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064912)) { return; }
        L_2064912:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064900, 3, true);
            // Raises any state below 10 (unsigned) to 10, so the following check can move it on in
            // the same pass. Tracing state 0: it becomes 10 here and then 11 below.
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            {
                uint reg = ctx.R0;
                uint imm = 0xA;
                ctx.C = reg >= imm;
            }
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206491C, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064900, 2, true);
                ctx.R0 = 0xA;
                Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            }
        L_206491C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064900, 2, true) + CPUTiming.FetchCycles(0x2064920, 1, true);
            // State 10 becomes 11 after FUN_02033404(obj, 1, 1). R0 carries 0xB to the shared
            // store at L_206494A.
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            {
                uint result = ctx.R0 - 0xA;
                ctx.Z = result == 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064930, true);
                goto L_2064930;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 5, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R1 = 0x1;
            {
                uint value = 0x1;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966381;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206492C);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206492C)) { return; }
        L_206492C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 2, true);
            ctx.R0 = 0xB;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494A, true);
            goto L_206494A;
        L_2064930:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 2, true);
            {
                // State 11 becomes 12 once FUN_0203356C, called on the word at offset 8, returns
                // nonzero, and only after FUN_02033404(obj, 0, 0) has run. States of 12 and above
                // are left as they are on this path.
                uint reg = ctx.R0;
                uint imm = 0xB;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966395;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206493A);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206493A)) { return; }
        L_206493A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 2, true);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x206494C, true);
                goto L_206494C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064920, 1, true) + CPUTiming.FetchCycles(0x2064940, 4, true);
            {
                uint a = ctx.R4;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R1 = 0x0;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966409;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064948);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064948)) { return; }
        L_2064948:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064940, 1, true);
            ctx.R0 = 0xC;
        L_206494A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064940, 1, true);
            // Single store of R0 for both moves below the threshold, to state 11 and to state 12.
            Memory.Write32(ctx.R4 + 0x18, ctx.R0);
        L_206494C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064940, 2, true);
            {
                // Mode dispatch. Mode 6 continues here, mode 7 goes to L_20649A2, and any other
                // mode goes to L_20649F6.
                uint reg = ctx.R5;
                uint imm = 0x6;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20649A2, true);
                goto L_20649A2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064940, 8, true) + CPUTiming.FetchCycles(0x2064960, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A1C);
            // Mode 6 path. R4 holds 0x219C078 until the second virtual call's result replaces it.
            // The object's slot 0x2C is called with 0x44, 0x41 and 1. R7 = 1 is kept for the
            // FUN_02033404 call further down.
            ctx.R4 = 0x219C078;
            ctx.R1 = 0x44;
            ctx.R0 = Loads.Word(ctx.R4 + 0x58);
            ctx.R2 = 0x41;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R3 = 0x1;
            ctx.R5 = Loads.Word(ctx.R5 + 0x2C);
            {
                uint value = 0x1;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R7 = value;
            }
            {
                uint target = ctx.R5;
                ctx.R14 = 33966435;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 33966435;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064962)) { return; }
        L_2064962:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064960, 2, true);
            {
                // A zero result exits straight through the epilogue without calling FUN_020C9ED4.
                // Otherwise the result is kept in R5, which no longer holds the mode.
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064960, 5, true);
            // Second virtual call on the same object, through table offset 0x20, with the first
            // result in R1. Its result replaces R4.
            ctx.R0 = Loads.Word(ctx.R4 + 0x58);
            {
                uint reg = ctx.R5;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x20);
            {
                uint target = ctx.R2;
                ctx.R14 = 33966449;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 33966449;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064970)) { return; }
        L_2064970:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064960, 2, true);
            {
                // A zero result from the second call exits without FUN_020C9ED4, and so does a
                // threshold flag of 0 in R6.
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R4 = result;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064960, 2, true);
            {
                uint reg = ctx.R6;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064960, 4, true) + CPUTiming.FetchCycles(0x2064980, 1, true);
            // Calls FUN_02033404 with the first result in R0, R1 = 1 taken from R7, and R2 = 0,
            // then continues into the wait at L_2064988.
            ctx.R0 = ctx.R5;
            {
                uint a = ctx.R7;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R1 = resulted;
            }
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966467;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064982);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064982)) { return; }
        L_2064982:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064980, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064988, true);
            goto L_2064988;
        L_2064984:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064980, 2, true);
            // Body of the wait loop. While FUN_0203356C, called on the word at offset 8 of R5,
            // returns zero, FUN_020249A8 is called and the check repeats. There is no pass limit,
            // so the loop ends only on a nonzero answer. The event check on each pass lets the
            // scheduler run during the wait.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2064984);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2064984); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8, true);
            ctx.R14 = 33966473;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064988);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064988)) { return; }
        L_2064988:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064980, 3, true);
            // The polled value is the word at offset 8 of the first virtual call's result, which
            // is passed to FUN_0203356C.
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966479;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206498E);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206498E)) { return; }
        L_206498E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064980, 2, true);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064984, true);
                goto L_2064984;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064980, 7, true) + CPUTiming.FetchCycles(0x20649A0, 1, true);
            // Sets bit 20 (1 << 20 = 0x100000) in the word at offset 0x10 of the second call's
            // result and keeps its other bits. It then passes R0 = 1 and R1 = 0x30A to the final
            // call.
            ctx.R0 = 0x1;
            ctx.R1 = Loads.Word(ctx.R4 + 0x10);
            {
                uint value = ctx.R0 << 20;
                ctx.C = (ctx.R0 & 0x1000) != 0;
                ctx.R0 = value;
            }
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + 0x10, ctx.R0);
            ctx.R0 = 0x1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A14);
            ctx.R1 = 0x30A;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A08, true);
            goto L_2064A08;
        L_20649A2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649A0, 2, true);
            {
                // Mode 7 path. It runs the same sequence as mode 6, with three differences: the
                // first virtual call gets R3 = 5, FUN_02033404 gets the constant R1 = 1, and the
                // final call gets 0x312.
                uint reg = ctx.R5;
                uint imm = 0x7;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20649F6, true);
                goto L_20649F6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649A0, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A1C);
            ctx.R4 = 0x219C078;
            ctx.R1 = 0x44;
            ctx.R0 = Loads.Word(ctx.R4 + 0x58);
            ctx.R2 = 0x41;
            ctx.R5 = Loads.Word(ctx.R0);
            {
                uint value = 0x5;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R3 = value;
            }
            ctx.R5 = Loads.Word(ctx.R5 + 0x2C);
            {
                uint target = ctx.R5;
                ctx.R14 = 33966519;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 33966519;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20649B6)) { return; }
        L_20649B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649A0, 2, true);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R5 = result;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            // As for mode 6, the object's slot 0x20 receives the first result, and a zero from it
            // exits without FUN_020C9ED4.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649A0, 3, true) + CPUTiming.FetchCycles(0x20649C0, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x58);
            {
                uint reg = ctx.R5;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x20);
            {
                uint target = ctx.R2;
                ctx.R14 = 33966533;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 33966533;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20649C4)) { return; }
        L_20649C4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 2, true);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < reg;
                ctx.V = (int)((reg ^ result) & (imm ^ result)) < 0;
                ctx.R4 = result;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 2, true);
            {
                uint reg = ctx.R6;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            // A threshold flag of 0 in R6 also ends mode 7 without FUN_020C9ED4.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A0E, true);
                goto L_2064A0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 5, true);
            {
                uint a = ctx.R5;
                uint b = 0x0;
                uint resulted = a + b;
                ctx.C = resulted < a;
                ctx.V = (int)((a ^ resulted) & (b ^ resulted)) < 0;
                ctx.R0 = resulted;
            }
            ctx.R1 = 0x1;
            {
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033404, true);
            ctx.R14 = 33966551;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20649D6);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20649D6)) { return; }
        L_20649D6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20649DC, true);
            goto L_20649DC;
        L_20649D8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 2, true);
            // Same unbounded wait as in mode 6, polling FUN_0203356C on the word at offset 8 of R5
            // and calling FUN_020249A8 between tries.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20649D8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20649D8); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8, true);
            ctx.R14 = 33966557;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20649DC);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20649DC)) { return; }
        L_20649DC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649C0, 2, true) + CPUTiming.FetchCycles(0x20649E0, 1, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356C, true);
            ctx.R14 = 33966563;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20649E2);
            Funcs.FUN_0203356C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20649E2)) { return; }
        L_20649E2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649E0, 2, true);
            {
                uint reg = ctx.R0;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20649D8, true);
                goto L_20649D8;
            }
            // Sets bit 20 at offset 0x10 of the second call's result, as mode 6 does, then calls
            // FUN_020C9ED4 with R0 = 1 and R1 = 0x312.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649E0, 8, true);
            ctx.R0 = 0x1;
            ctx.R1 = Loads.Word(ctx.R4 + 0x10);
            {
                uint value = ctx.R0 << 20;
                ctx.C = (ctx.R0 & 0x1000) != 0;
                ctx.R0 = value;
            }
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + 0x10, ctx.R0);
            ctx.R0 = 0x1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A18);
            ctx.R1 = 0x312;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A08, true);
            goto L_2064A08;
        L_20649F6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649E0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A3C);
            // Any other mode. R1 is 0x2F5 for mode 0xA and 0x2FA otherwise, and R0 is the
            // threshold flag, 1 when R6 is nonzero. For example, mode 3 with a total of 12000
            // calls FUN_020C9ED4(1, 0x2FA, 0).
            ctx.R1 = 0x2F5;
            {
                uint result = ctx.R5 - 0xA;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20649FE, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649E0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2064A40);
                ctx.R1 = 0x2FA;
            }
        L_20649FE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20649E0, 1, true) + CPUTiming.FetchCycles(0x2064A00, 1, true);
            {
                uint reg = ctx.R6;
                uint imm = 0x0;
                uint result = reg - imm;
                ctx.Z = result == 0;
                ctx.C = reg >= imm;
                ctx.V = (int)((reg ^ imm) & (reg ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A06, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064A00, 2, true);
                ctx.R0 = 0x1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2064A08, true);
                goto L_2064A08;
            }
        L_2064A06:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064A00, 1, true);
            ctx.R0 = 0x0;
        L_2064A08:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2064A00, 3, true);
            {
                // Shared final call. R2 = 0 on every path that reaches FUN_020C9ED4, and R0 and R1
                // come from the mode's block.
                uint value = 0x0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9ED4, true);
            ctx.R14 = 33966607;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2064A0E);
            Funcs.FUN_020C9ED4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2064A0E)) { return; }
        L_2064A0E:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2064A00, 2, true);
            // Drops the 0x28 bytes of locals, then restores R3-R7 from the offsets the prologue
            // used. The saved return address goes into retValue instead of R14. R13 ends back at
            // its value from before the prologue.
            ctx.R13 = ctx.R13 + 0x28;
            uint frameSp = ctx.R13;
            uint addr = frameSp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R6 = Memory.Read32(addr + 12);
            ctx.R7 = Memory.Read32(addr + 16);
            uint retValue = Memory.Read32(addr + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = frameSp + 24;
            // Charges JumpCycles for the return jump, passing bit 0 of the address as the flag.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retValue, (retValue & 1) != 0);
            // The usual case is when the popped address, with bit 0 cleared, equals the entry R14
            // kept in savedInstrSet. That is a normal return, and only the CPSR update remains.
            // For example, an entry R14 of 0x2001235 and a popped 0x2001235 both clear to
            // 0x2001234.
            if ((retValue & ~1u) == savedInstrSet) { goto final_block; }
            // Otherwise, if the popped address names one of this method's labels, execution
            // continues there as if the routine had branched into itself.
            switch (retValue & ~1u) {
            case 0x2064798: goto L_2064798;
            case 0x20647A8: goto L_20647A8;
            case 0x20647D2: goto L_20647D2;
            case 0x20647D4: goto L_20647D4;
            case 0x20647D8: goto L_20647D8;
            case 0x20647DA: goto L_20647DA;
            case 0x20647E0: goto L_20647E0;
            case 0x2064828: goto L_2064828;
            case 0x2064830: goto L_2064830;
            case 0x2064866: goto L_2064866;
            case 0x2064876: goto L_2064876;
            case 0x2064878: goto L_2064878;
            case 0x2064880: goto L_2064880;
            case 0x2064884: goto L_2064884;
            case 0x2064886: goto L_2064886;
            case 0x206488E: goto L_206488E;
            case 0x206489A: goto L_206489A;
            case 0x20648A6: goto L_20648A6;
            case 0x20648C4: goto L_20648C4;
            case 0x20648CE: goto L_20648CE;
            case 0x20648DA: goto L_20648DA;
            case 0x20648E4: goto L_20648E4;
            case 0x20648FA: goto L_20648FA;
            case 0x2064912: goto L_2064912;
            case 0x206491C: goto L_206491C;
            case 0x2064930: goto L_2064930;
            case 0x206494A: goto L_206494A;
            case 0x206494C: goto L_206494C;
            case 0x2064962: goto L_2064962;
            case 0x2064970: goto L_2064970;
            case 0x2064984: goto L_2064984;
            case 0x2064988: goto L_2064988;
            case 0x20649A2: goto L_20649A2;
            case 0x20649B6: goto L_20649B6;
            case 0x20649C4: goto L_20649C4;
            case 0x20649D8: goto L_20649D8;
            case 0x20649DC: goto L_20649DC;
            case 0x20649F6: goto L_20649F6;
            case 0x20649FE: goto L_20649FE;
            case 0x2064A06: goto L_2064A06;
            case 0x2064A08: goto L_2064A08;
            case 0x2064A0E: goto L_2064A0E;
            }
            // An address inside the method's span that is not a known label raises JumpError. The
            // unsigned subtraction covers 0x2064782 up to 0x2064A43. For example, 0x2064800 -
            // 0x2064782 = 0x7E, which is below 0x2C2 and throws. An address below 0x2064782 wraps
            // to a huge value and passes on.
            if ((retValue & ~1u) - 0x2064782 < 0x2C2) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02064780", 0x2064A10, retValue);
            }
            // Any address outside the span is treated as a jump to other code. IndirectJump runs
            // the target, and TailJump is then given the R14 value from before that jump, together
            // with savedInstrSet.
            uint savedLR = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, retValue);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, savedInstrSet);
        // Bit 5 of CPSR is the Thumb state bit. It is rewritten from bit 0 of the return address,
        // and the 0xFF mask limits which CPSR bits the write may change.
        final_block:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retValue & 1) << 5, 0xFF);
        }
    }
}
