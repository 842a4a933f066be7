/*
 * Runs the Thumb-state routine FUN_02045B5C on the register and memory model held in ctx, Memory
 * and Scheduler. It saves R3–R7 and R14, reserves 0x50 bytes of locals and runs a chain of setup
 * calls. A value from 0 to 3 returned by FUN_02045898 then selects one of four handlers through a
 * halfword jump table; larger values skip the table. Each handler runs its own calls and loops and
 * ends in one of two shared tails, which call FUN_0205C7B4, FUN_0205C264 and FUN_020A4490 before
 * the epilogue returns R4 in R0. Any call site can be re-entered through the pending-resume checks
 * at the top, and every block adds its cost to Scheduler.Cycles.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// All inputs come from ctx. The entry R0 is copied into R4 and saved at R13+0x34 and
            /// R13+0x3C, and the 0x68 bytes below the entry R13 are written as saved registers and
            /// locals. The result is left in ctx.R0, and control leaves either by a plain return or
            /// through the popped-target dispatch at the end.
            /// </summary>
            public static void FUN_02045B5C(RecompContext ctx) { // addr: 02045B5C
                // This runs before the resume checks, so the entry is noted both on a fresh call
                // and on a resumed one.
                Recomp.NoteEntry(0x2045B5Cu);
                // This is the caller's return address with bit 0 cleared; for example, R14 =
                // 0x02001235 gives 0x02001234. It is read from ctx.R14 before anything else runs,
                // and the epilogue compares the popped target with it to choose between a plain
                // return and a jump.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the checks below try this method's resume addresses in
                // ascending order, and the first one that TakePendingResume accepts jumps straight
                // to its label. That skips the prologue, so ctx.R13 must already point at this
                // method's 0x50-byte locals with the six saved words above them. If no address is
                // accepted, execution falls through to a fresh start.
                if (Recomp.HasPendingResume) {
                    // Each address equals the label it jumps to. Many are the points just after a
                    // call, and the rest are branch targets inside the method.
                    if (Recomp.TakePendingResume(0x2045B66u)) {
                        goto L_02045B66;
                    }
                    if (Recomp.TakePendingResume(0x2045B76u)) {
                        goto L_02045B76;
                    }
                    if (Recomp.TakePendingResume(0x2045B7Cu)) {
                        goto L_02045B7C;
                    }
                    if (Recomp.TakePendingResume(0x2045B8Au)) {
                        goto L_02045B8A;
                    }
                    if (Recomp.TakePendingResume(0x2045B9Au)) {
                        goto L_02045B9A;
                    }
                    if (Recomp.TakePendingResume(0x2045BA0u)) {
                        goto L_02045BA0;
                    }
                    if (Recomp.TakePendingResume(0x2045BBAu)) {
                        goto L_02045BBA;
                    }
                    if (Recomp.TakePendingResume(0x2045BC6u)) {
                        goto L_02045BC6;
                    }
                    if (Recomp.TakePendingResume(0x2045BCAu)) {
                        goto L_02045BCA;
                    }
                    if (Recomp.TakePendingResume(0x2045BD0u)) {
                        goto L_02045BD0;
                    }
                    if (Recomp.TakePendingResume(0x2045BE4u)) {
                        goto L_02045BE4;
                    }
                    if (Recomp.TakePendingResume(0x2045BEAu)) {
                        goto L_02045BEA;
                    }
                    if (Recomp.TakePendingResume(0x2045C00u)) {
                        goto L_02045C00;
                    }
                    if (Recomp.TakePendingResume(0x2045C04u)) {
                        goto L_02045C04;
                    }
                    if (Recomp.TakePendingResume(0x2045C08u)) {
                        goto L_02045C08;
                    }
                    if (Recomp.TakePendingResume(0x2045C0Au)) {
                        goto L_02045C0A;
                    }
                    if (Recomp.TakePendingResume(0x2045C0Cu)) {
                        goto L_02045C0C;
                    }
                    if (Recomp.TakePendingResume(0x2045C24u)) {
                        goto L_02045C24;
                    }
                    if (Recomp.TakePendingResume(0x2045C2Eu)) {
                        goto L_02045C2E;
                    }
                    if (Recomp.TakePendingResume(0x2045C34u)) {
                        goto L_02045C34;
                    }
                    if (Recomp.TakePendingResume(0x2045C38u)) {
                        goto L_02045C38;
                    }
                    if (Recomp.TakePendingResume(0x2045C3Eu)) {
                        goto L_02045C3E;
                    }
                    if (Recomp.TakePendingResume(0x2045C42u)) {
                        goto L_02045C42;
                    }
                    if (Recomp.TakePendingResume(0x2045C4Eu)) {
                        goto L_02045C4E;
                    }
                    if (Recomp.TakePendingResume(0x2045C54u)) {
                        goto L_02045C54;
                    }
                    if (Recomp.TakePendingResume(0x2045C5Au)) {
                        goto L_02045C5A;
                    }
                    if (Recomp.TakePendingResume(0x2045C6Au)) {
                        goto L_02045C6A;
                    }
                    if (Recomp.TakePendingResume(0x2045C86u)) {
                        goto L_02045C86;
                    }
                    if (Recomp.TakePendingResume(0x2045C90u)) {
                        goto L_02045C90;
                    }
                    if (Recomp.TakePendingResume(0x2045C92u)) {
                        goto L_02045C92;
                    }
                    if (Recomp.TakePendingResume(0x2045C96u)) {
                        goto L_02045C96;
                    }
                    if (Recomp.TakePendingResume(0x2045C9Cu)) {
                        goto L_02045C9C;
                    }
                    if (Recomp.TakePendingResume(0x2045CA0u)) {
                        goto L_02045CA0;
                    }
                    if (Recomp.TakePendingResume(0x2045CACu)) {
                        goto L_02045CAC;
                    }
                    if (Recomp.TakePendingResume(0x2045CB2u)) {
                        goto L_02045CB2;
                    }
                    if (Recomp.TakePendingResume(0x2045CB8u)) {
                        goto L_02045CB8;
                    }
                    if (Recomp.TakePendingResume(0x2045CC6u)) {
                        goto L_02045CC6;
                    }
                    if (Recomp.TakePendingResume(0x2045CCCu)) {
                        goto L_02045CCC;
                    }
                    if (Recomp.TakePendingResume(0x2045CD2u)) {
                        goto L_02045CD2;
                    }
                    if (Recomp.TakePendingResume(0x2045CD6u)) {
                        goto L_02045CD6;
                    }
                    if (Recomp.TakePendingResume(0x2045CDEu)) {
                        goto L_02045CDE;
                    }
                    if (Recomp.TakePendingResume(0x2045CE2u)) {
                        goto L_02045CE2;
                    }
                    if (Recomp.TakePendingResume(0x2045CEEu)) {
                        goto L_02045CEE;
                    }
                    if (Recomp.TakePendingResume(0x2045CF8u)) {
                        goto L_02045CF8;
                    }
                    if (Recomp.TakePendingResume(0x2045D02u)) {
                        goto L_02045D02;
                    }
                    if (Recomp.TakePendingResume(0x2045D0Eu)) {
                        goto L_02045D0E;
                    }
                    if (Recomp.TakePendingResume(0x2045D30u)) {
                        goto L_02045D30;
                    }
                    if (Recomp.TakePendingResume(0x2045D3Au)) {
                        goto L_02045D3A;
                    }
                    if (Recomp.TakePendingResume(0x2045D46u)) {
                        goto L_02045D46;
                    }
                    if (Recomp.TakePendingResume(0x2045D4Eu)) {
                        goto L_02045D4E;
                    }
                    if (Recomp.TakePendingResume(0x2045D56u)) {
                        goto L_02045D56;
                    }
                    if (Recomp.TakePendingResume(0x2045D66u)) {
                        goto L_02045D66;
                    }
                    if (Recomp.TakePendingResume(0x2045D6Eu)) {
                        goto L_02045D6E;
                    }
                    if (Recomp.TakePendingResume(0x2045D78u)) {
                        goto L_02045D78;
                    }
                    if (Recomp.TakePendingResume(0x2045D80u)) {
                        goto L_02045D80;
                    }
                    if (Recomp.TakePendingResume(0x2045D86u)) {
                        goto L_02045D86;
                    }
                    if (Recomp.TakePendingResume(0x2045D90u)) {
                        goto L_02045D90;
                    }
                    if (Recomp.TakePendingResume(0x2045D92u)) {
                        goto L_02045D92;
                    }
                    if (Recomp.TakePendingResume(0x2045D94u)) {
                        goto L_02045D94;
                    }
                    if (Recomp.TakePendingResume(0x2045D98u)) {
                        goto L_02045D98;
                    }
                    if (Recomp.TakePendingResume(0x2045D9Au)) {
                        goto L_02045D9A;
                    }
                    if (Recomp.TakePendingResume(0x2045DA0u)) {
                        goto L_02045DA0;
                    }
                    if (Recomp.TakePendingResume(0x2045DB0u)) {
                        goto L_02045DB0;
                    }
                    if (Recomp.TakePendingResume(0x2045DB8u)) {
                        goto L_02045DB8;
                    }
                    if (Recomp.TakePendingResume(0x2045DC2u)) {
                        goto L_02045DC2;
                    }
                    if (Recomp.TakePendingResume(0x2045DC6u)) {
                        goto L_02045DC6;
                    }
                    if (Recomp.TakePendingResume(0x2045DD4u)) {
                        goto L_02045DD4;
                    }
                    if (Recomp.TakePendingResume(0x2045DD8u)) {
                        goto L_02045DD8;
                    }
                    if (Recomp.TakePendingResume(0x2045DDAu)) {
                        goto L_02045DDA;
                    }
                    if (Recomp.TakePendingResume(0x2045DE8u)) {
                        goto L_02045DE8;
                    }
                    if (Recomp.TakePendingResume(0x2045DEEu)) {
                        goto L_02045DEE;
                    }
                    if (Recomp.TakePendingResume(0x2045DFAu)) {
                        goto L_02045DFA;
                    }
                    if (Recomp.TakePendingResume(0x2045E08u)) {
                        goto L_02045E08;
                    }
                    if (Recomp.TakePendingResume(0x2045E14u)) {
                        goto L_02045E14;
                    }
                    if (Recomp.TakePendingResume(0x2045E22u)) {
                        goto L_02045E22;
                    }
                    if (Recomp.TakePendingResume(0x2045E24u)) {
                        goto L_02045E24;
                    }
                    if (Recomp.TakePendingResume(0x2045E32u)) {
                        goto L_02045E32;
                    }
                    if (Recomp.TakePendingResume(0x2045E3Au)) {
                        goto L_02045E3A;
                    }
                    if (Recomp.TakePendingResume(0x2045E46u)) {
                        goto L_02045E46;
                    }
                    if (Recomp.TakePendingResume(0x2045E48u)) {
                        goto L_02045E48;
                    }
                    if (Recomp.TakePendingResume(0x2045E56u)) {
                        goto L_02045E56;
                    }
                    if (Recomp.TakePendingResume(0x2045E64u)) {
                        goto L_02045E64;
                    }
                    if (Recomp.TakePendingResume(0x2045E6Au)) {
                        goto L_02045E6A;
                    }
                    if (Recomp.TakePendingResume(0x2045E74u)) {
                        goto L_02045E74;
                    }
                    if (Recomp.TakePendingResume(0x2045E7Au)) {
                        goto L_02045E7A;
                    }
                    if (Recomp.TakePendingResume(0x2045E82u)) {
                        goto L_02045E82;
                    }
                    if (Recomp.TakePendingResume(0x2045E8Au)) {
                        goto L_02045E8A;
                    }
                    if (Recomp.TakePendingResume(0x2045E96u)) {
                        goto L_02045E96;
                    }
                    // The addresses jump from 0x2045E96 to 0x2045F40 because no label of this
                    // method lies in between. The words that ReadWordCycles is charged for, from
                    // 0x2045E9C to 0x2045F3C, sit in that gap.
                    if (Recomp.TakePendingResume(0x2045F40u)) {
                        goto L_02045F40;
                    }
                    if (Recomp.TakePendingResume(0x2045F44u)) {
                        goto L_02045F44;
                    }
                    if (Recomp.TakePendingResume(0x2045F48u)) {
                        goto L_02045F48;
                    }
                    if (Recomp.TakePendingResume(0x2045F52u)) {
                        goto L_02045F52;
                    }
                    if (Recomp.TakePendingResume(0x2045F5Au)) {
                        goto L_02045F5A;
                    }
                    if (Recomp.TakePendingResume(0x2045F60u)) {
                        goto L_02045F60;
                    }
                    if (Recomp.TakePendingResume(0x2045F64u)) {
                        goto L_02045F64;
                    }
                    if (Recomp.TakePendingResume(0x2045F6Au)) {
                        goto L_02045F6A;
                    }
                    if (Recomp.TakePendingResume(0x2045F6Cu)) {
                        goto L_02045F6C;
                    }
                    if (Recomp.TakePendingResume(0x2045F7Au)) {
                        goto L_02045F7A;
                    }
                    if (Recomp.TakePendingResume(0x2045F7Eu)) {
                        goto L_02045F7E;
                    }
                    if (Recomp.TakePendingResume(0x2045F84u)) {
                        goto L_02045F84;
                    }
                    if (Recomp.TakePendingResume(0x2045F8Au)) {
                        goto L_02045F8A;
                    }
                    if (Recomp.TakePendingResume(0x2045F9Cu)) {
                        goto L_02045F9C;
                    }
                    if (Recomp.TakePendingResume(0x2045FA2u)) {
                        goto L_02045FA2;
                    }
                    if (Recomp.TakePendingResume(0x2045FA6u)) {
                        goto L_02045FA6;
                    }
                    if (Recomp.TakePendingResume(0x2045FAEu)) {
                        goto L_02045FAE;
                    }
                    if (Recomp.TakePendingResume(0x2045FB6u)) {
                        goto L_02045FB6;
                    }
                    if (Recomp.TakePendingResume(0x2045FBEu)) {
                        goto L_02045FBE;
                    }
                    if (Recomp.TakePendingResume(0x2045FC4u)) {
                        goto L_02045FC4;
                    }
                    if (Recomp.TakePendingResume(0x2045FC8u)) {
                        goto L_02045FC8;
                    }
                    if (Recomp.TakePendingResume(0x2045FD4u)) {
                        goto L_02045FD4;
                    }
                    if (Recomp.TakePendingResume(0x2045FE6u)) {
                        goto L_02045FE6;
                    }
                    if (Recomp.TakePendingResume(0x2045FF4u)) {
                        goto L_02045FF4;
                    }
                    if (Recomp.TakePendingResume(0x2045FF8u)) {
                        goto L_02045FF8;
                    }
                    if (Recomp.TakePendingResume(0x2045FFEu)) {
                        goto L_02045FFE;
                    }
                    if (Recomp.TakePendingResume(0x2046000u)) {
                        goto L_02046000;
                    }
                    if (Recomp.TakePendingResume(0x2046008u)) {
                        goto L_02046008;
                    }
                    if (Recomp.TakePendingResume(0x2046010u)) {
                        goto L_02046010;
                    }
                    if (Recomp.TakePendingResume(0x2046016u)) {
                        goto L_02046016;
                    }
                    if (Recomp.TakePendingResume(0x204601Cu)) {
                        goto L_0204601C;
                    }
                    if (Recomp.TakePendingResume(0x2046020u)) {
                        goto L_02046020;
                    }
                    if (Recomp.TakePendingResume(0x2046022u)) {
                        goto L_02046022;
                    }
                    if (Recomp.TakePendingResume(0x2046026u)) {
                        goto L_02046026;
                    }
                    if (Recomp.TakePendingResume(0x2046030u)) {
                        goto L_02046030;
                    }
                    if (Recomp.TakePendingResume(0x2046034u)) {
                        goto L_02046034;
                    }
                    if (Recomp.TakePendingResume(0x204603Eu)) {
                        goto L_0204603E;
                    }
                    if (Recomp.TakePendingResume(0x2046044u)) {
                        goto L_02046044;
                    }
                    if (Recomp.TakePendingResume(0x204604Au)) {
                        goto L_0204604A;
                    }
                    if (Recomp.TakePendingResume(0x2046052u)) {
                        goto L_02046052;
                    }
                    if (Recomp.TakePendingResume(0x2046054u)) {
                        goto L_02046054;
                    }
                    if (Recomp.TakePendingResume(0x2046056u)) {
                        goto L_02046056;
                    }
                    if (Recomp.TakePendingResume(0x204605Cu)) {
                        goto L_0204605C;
                    }
                    if (Recomp.TakePendingResume(0x2046062u)) {
                        goto L_02046062;
                    }
                    if (Recomp.TakePendingResume(0x204606Au)) {
                        goto L_0204606A;
                    }
                    if (Recomp.TakePendingResume(0x204606Cu)) {
                        goto L_0204606C;
                    }
                }
                // Fetch cost is charged per 32-byte-aligned base address, split where a block
                // crosses one. The entry at 0x2045B5C has two halfwords (0x5C and 0x5E) in the
                // line at 0x2045B40 and three (0x60 to 0x64) in the line at 0x2045B60, hence 2 +
                // 3.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B40u, 2, true) + CPUTiming.FetchCycles(0x2045B60u, 3, true);
                // Pending events are handled only once Scheduler.Cycles reaches NextEvent. The
                // same note-and-check pair opens the blocks that loops and shared paths jump back
                // to (BE4, C04, C08, C0A, C4E, D02, D92, D9A, DEE and 2046034).
                Recomp.NoteBlock(ctx, 0x2045B5Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045B5Cu);
                }
                // sp is the caller's stack pointer. The six registers are stored just below it,
                // lowest address first, which gives the layout of a push of R3–R7 and R14.
                uint sp = ctx.R13;
                uint frame = sp - 0x18;
                // R3 is saved and restored alongside R4–R7. Its slot at frame+0 is read back into
                // R3 by the epilogue.
                Memory.Write32(frame, ctx.R3); // STR R3 [R13-0x18]
                Memory.Write32(frame + 4, ctx.R4); // STR R4 [R13-0x14]
                Memory.Write32(frame + 8, ctx.R5); // STR R5 [R13-0x10]
                Memory.Write32(frame + 12, ctx.R6); // STR R6 [R13-0xC]
                Memory.Write32(frame + 16, ctx.R7); // STR R7 [R13-0x8]
                // R14 is saved with bit 0 intact. The epilogue reads this slot back as popTarget
                // and copies its bit 0 into CPSR bit 5.
                Memory.Write32(frame + 20, ctx.R14); // STR R14 [R13-0x4]
                // Scheduler.Cycles is reduced by SequentialSaving for the six-word store at frame.
                // The epilogue makes the matching reduction for its six-word load, passing false.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                // R13 drops twice, 0x18 for the saved words and 0x50 for locals, so it ends 0x68
                // below its entry value. The epilogue adds 0x50 and then 24 to restore it exactly.
                ctx.R13 = sp - 0x18;
                // The local layout from here is as follows. R13+0x00..0x08 hold the stack words
                // seen by FUN_02045898 and FUN_020405C0, and +0x0C holds the FUN_02032D04 value.
                // Byte buffers run from +0x10 to +0x24. +0x28 and +0x2C are words exchanged with
                // callees. +0x30..0x3C hold copies of two values, and +0x40 is a buffer for
                // FUN_0203C8C0.
                ctx.R13 = ctx.R13 - 0x50; // SUB R13 R13 #0x50
                // ADDS R4, R0, #0 keeps the entry R0 in R4 across FUN_020A532C. With 0 added, res1
                // < lhs1 and the V expression are both false, so only N and Z depend on the value.
                uint lhs1 = ctx.R0;
                uint rhs1 = 0;
                uint res1 = lhs1 + rhs1;
                ctx.N = (int)res1 < 0;
                ctx.Z = res1 == 0;
                ctx.C = res1 < lhs1;
                ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
                ctx.R4 = res1;
                // Every call site here has the same shape. It charges jump cycles to the callee,
                // sets R14, pushes the call site on the active-call list, runs the callee, pops,
                // and then checks for unwinding before continuing at the label that follows.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
                // R14 is the return address 0x2045B66 with bit 0 set, the form the epilogue later
                // tests when it copies bit 0 into CPSR bit 5.
                ctx.R14 = 0x2045B67u;
                Recomp.PushActiveCall(0x2045B66u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee leaves the run unwinding and TryResumeAt rejects 0x2045B66, this
                // method returns immediately with ctx as the callee left it. If TryResumeAt
                // accepts, execution continues at the label below as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045B66u)) {
                    return;
                }
        L_02045B66:; //  addr: 02045B66
                // A block that follows a call charges only the fetches of its own instructions.
                // Here that is 8 halfwords from the line at 0x2045B60.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B60u, 8, true);
                // The FUN_020A532C value in R0 and the entry value in R4 are each stored twice, so
                // R13+0x30..0x3C holds [R0, R4, R0, R4]. Both tails later load R13+0x34, the entry
                // R0, as the first value passed to FUN_020A4490.
                Memory.Write32(ctx.R13 + 56, ctx.R0); // STR R0 [R13+0x38]
                Memory.Write32(ctx.R13 + 48, ctx.R0); // STR R0 [R13+0x30]
                uint val2 = 1;
                ctx.N = (int)val2 < 0;
                ctx.Z = val2 == 0;
                ctx.R0 = val2; // MOVS R0 #0x1
                Memory.Write32(ctx.R13 + 60, ctx.R4); // STR R4 [R13+0x3C]
                // R6 = R13+0x30, the address of the four words just stored. This method does not
                // write R6 again before 0x2045B7C copies it into R0 for FUN_02032D04.
                ctx.R6 = ctx.R13 + 48; // ADD R6 R13 #0x30
                Memory.Write32(ctx.R13 + 52, ctx.R4); // STR R4 [R13+0x34]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
                ctx.R14 = 0x2045B77u;
                Recomp.PushActiveCall(0x2045B76u);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045B76u)) {
                    return;
                }
        L_02045B76:; //  addr: 02045B76
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B60u, 3, true);
                // Both setup calls here pass R0 = 1. The two tails call FUN_0205C7B4 and
                // FUN_0205C264 again with R0 = 0.
                uint val3 = 1;
                ctx.N = (int)val3 < 0;
                ctx.Z = val3 == 0;
                ctx.R0 = val3; // MOVS R0 #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
                ctx.R14 = 0x2045B7Du;
                Recomp.PushActiveCall(0x2045B7Cu);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045B7Cu)) {
                    return;
                }
        L_02045B7C:; //  addr: 02045B7C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B60u, 2, true) + CPUTiming.FetchCycles(0x2045B80u, 5, true);
                // The constant below is assigned directly. Only the timing of reading the word at
                // 0x2045E9C is charged, and the same pattern follows every ReadWordCycles in this
                // method.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045E9Cu);
                // This method does not reassign R5 on the paths that store through R5+2: C04, the
                // else branch at C42, FD4, 2046026 and 2046034. All of those stores therefore hit
                // the halfword at 0x20FCDEE. The BE4 paths at C5A, CA0 and CD6 reload 0x20FCDEC
                // into R0 to store there instead.
                ctx.R5 = 0x20FCDECu;
                // R4 = 0 remains until a later step in this method sets it. The 2046056 tail
                // passes R4 as R1 to FUN_020A4490, so the BE4, CE2 and D9A handlers, which never
                // set R4, pass this 0.
                ctx.R4 = 0; // MOV R4 #0x0
                uint lhs4 = ctx.R6;
                uint rhs4 = 0;
                uint res4 = lhs4 + rhs4;
                ctx.C = res4 < lhs4;
                ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;
                // R0 = R6 = R13+0x30 and R1 = 0 are the values FUN_02032D04 receives.
                ctx.R0 = res4;
                uint val5 = 0;
                ctx.N = (int)val5 < 0;
                ctx.Z = val5 == 0;
                ctx.R1 = val5; // MOVS R1 #0x0
                // The halfword at 0x20FCDEE is cleared before any handler runs. Several later
                // paths store 1 there, and the CAC path stores R6.
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R4); // STRH R4 [R5+0x2]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
                ctx.R14 = 0x2045B8Bu;
                Recomp.PushActiveCall(0x2045B8Au);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045B8Au)) {
                    return;
                }
        L_02045B8A:; //  addr: 02045B8A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B80u, 8, true);
                // The FUN_02032D04 value is kept at R13+0xC. The CE2 handler reads it back at
                // 0x2045CF8 to build its index base.
                Memory.Write32(ctx.R13 + 12, ctx.R0); // STR R0 [R13+0xC]
                // R7 = 4 × that value is the byte offset the BE4 handler uses into the halfword
                // table at 0x20E2FC0. For example, 3 gives 12, so the halfword at 0x20E2FCC is
                // read. This method leaves R7 unchanged until that handler reads it.
                ctx.R7 = ctx.R0 << 2; // LSL R7 R0 #0x2
                ctx.R2 = ctx.R13 + 16; // ADD R2 R13 #0x10
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EA0u);
                ctx.R0 = 0x2132740u;
                // R1 is reloaded from R13+0xC, the same value just stored, for FUN_020460A4 with
                // R0 = 0x2132740.
                ctx.R1 = Loads.Word(ctx.R13 + 12); // LDR R1 [R13+0xC]
                uint lhs6 = ctx.R2;
                uint rhs6 = 2;
                uint res6 = lhs6 + rhs6;
                ctx.N = (int)res6 < 0;
                ctx.Z = res6 == 0;
                ctx.C = res6 < lhs6;
                ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
                // R2 = R13+0x12 is the buffer handed to FUN_020460A4. Its byte at offset 3,
                // R13+0x15, is tested right after and again in the F6C handler.
                ctx.R2 = res6; // ADDS R2 R2 #0x2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20460A4u, true);
                ctx.R14 = 0x2045B9Bu;
                Recomp.PushActiveCall(0x2045B9Au);
                Funcs.FUN_020460A4(ctx); // BL 0x20460A4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045B9Au)) {
                    return;
                }
        L_02045B9A:; //  addr: 02045B9A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045B80u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EA4u);
                // Calls to FUN_0203C160 and FUN_0203C0D8 throughout this method are each preceded
                // by a 32-bit constant placed in R0, either directly or by the branch that leads
                // to the call.
                ctx.R0 = 0x3102B7DAu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045BA1u;
                Recomp.PushActiveCall(0x2045BA0u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045BA0u)) {
                    return;
                }
        L_02045BA0:; //  addr: 02045BA0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BA0u, 5, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                // The byte at R13+0x15, written through the buffer given to FUN_020460A4, decides
                // which register and stack values FUN_02045898 receives.
                ctx.R0 = Memory.Read8(ctx.R0 + 5); // LDRB R0 [R0+0x5]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EA8u);
                // R1 = 0x8E283E5D is the same on both branches below. Only R3 and the word at R13
                // differ.
                ctx.R1 = 0x8E283E5Du;
                uint lhs7 = ctx.R0;
                uint rhs7 = 0;
                uint res7 = lhs7 - rhs7;
                ctx.N = (int)res7 < 0;
                ctx.Z = res7 == 0;
                ctx.C = lhs7 >= rhs7;
                ctx.V = (int)((lhs7 ^ rhs7) & (lhs7 ^ res7)) < 0;
                // A taken branch charges JumpCycles to its target. An untaken one charges
                // FetchCycles for the fall-through instructions instead.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045BBAu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BA0u, 8, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EACu);
                    ctx.R0 = 0x1CDC036Bu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EB0u);
                    ctx.R2 = 0x71795E0Bu;
                    // If the byte is nonzero, [R13] = 0x1CDC036B and R3 = 0x713C53CC. If it is
                    // zero (0x2045BBA), [R13] = 0 and R3 = 0x1CDC036B, so the same constant moves
                    // from the stack word into R3. R0 = 0x40EDD8B4, R2 = 0x71795E0B, and [R13+4] =
                    // [R13+8] = 0 on both paths.
                    Memory.Write32(ctx.R13, ctx.R0); // STR R0 [R13]
                    Memory.Write32(ctx.R13 + 4, ctx.R4); // STR R4 [R13+0x4]
                    Memory.Write32(ctx.R13 + 8, ctx.R4); // STR R4 [R13+0x8]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EB4u);
                    ctx.R0 = 0x40EDD8B4u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EB8u);
                    ctx.R3 = 0x713C53CCu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045BC6u, true);
                    goto L_02045BC6;
                }
        L_02045BBA:; //  addr: 02045BBA
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BA0u, 3, true) + CPUTiming.FetchCycles(0x2045BC0u, 3, true);
                // This is the zero-byte path. The three words at R13, R13+4 and R13+8 come from
                // R4, which is 0 here.
                Memory.Write32(ctx.R13, ctx.R4); // STR R4 [R13]
                Memory.Write32(ctx.R13 + 4, ctx.R4); // STR R4 [R13+0x4]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EB4u);
                ctx.R0 = 0x40EDD8B4u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EB0u);
                ctx.R2 = 0x71795E0Bu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EACu);
                ctx.R3 = 0x1CDC036Bu;
                Memory.Write32(ctx.R13 + 8, ctx.R4); // STR R4 [R13+0x8]
        // The branches join here with R0–R3 and the three stack words set.
        L_02045BC6:; //  addr: 02045BC6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045898u, true);
                ctx.R14 = 0x2045BCBu;
                Recomp.PushActiveCall(0x2045BCAu);
                // The words at R13, R13+4 and R13+8 sit at the stack pointer when this call is
                // made, in addition to R0–R3.
                Funcs.FUN_02045898(ctx); // BL 0x2045898
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045BCAu)) {
                    return;
                }
        L_02045BCA:; //  addr: 02045BCA
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BC0u, 2, true);
                uint lhs8 = ctx.R0;
                uint rhs8 = 3;
                uint res8 = lhs8 - rhs8;
                ctx.Z = res8 == 0;
                ctx.C = lhs8 >= rhs8;
                ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;
                // R0 minus 3 leaving C clear or Z set means R0 <= 3 unsigned, which goes to the
                // jump table. Anything larger, including negative values such as 0xFFFFFFFF, goes
                // to 0x2046054 and on to the 2046034 tail.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045BD0u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BC0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2046054u, true);
                    goto L_02046054;
                }
        L_02045BD0:; //  addr: 02045BD0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BC0u, 6, true);
                uint lhs9 = ctx.R0;
                uint rhs9 = ctx.R0;
                uint res9 = lhs9 + rhs9;
                ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
                ctx.R0 = res9;
                // R0 = 2×R0 + 0x2045BD6, with the halfword then read at +6. The table entry
                // therefore sits at 0x2045BDC + 2×R0: R0 = 0 reads 0x2045BDC, and R0 = 3 reads
                // 0x2045BE2.
                ctx.R0 = ctx.R0 + 0x2045BD6u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                // The shifts keep the low 16 bits as a signed offset. For example, 0x0104 stays
                // 0x104, while 0xFFF0 would become 0xFFFFFFF0.
                uint shifted10 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)shifted10 < 0;
                ctx.Z = shifted10 == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = shifted10;
                // The target is 0x2045BDE plus the offset. The four handled labels correspond to
                // offsets 0x6 (BE4), 0x104 (CE2), 0x1BC (D9A) and 0x38E (F6C).
                uint switchTarget = 0x2045BDEu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
                // Bit 0 of the target is cleared before matching. Any target other than these four
                // labels throws SwitchError, tagged with the dispatch address 0x2045BDA.
                switch (switchTarget & ~1u) {
                    case 0x2045BE4u: goto L_02045BE4;
                    case 0x2045CE2u: goto L_02045CE2;
                    case 0x2045D9Au: goto L_02045D9A;
                    case 0x2045F6Cu: goto L_02045F6C;
                }
                throw Recomp.SwitchError("FUN_02045B5C", 0x2045BDAu, switchTarget);
        // This is the BE4 handler. It is entered from the table and re-entered from 0x2045CD6
        // whenever FUN_0203C2F8 does not return 2. Because this method leaves R7 unchanged on that
        // loop, each pass reads the same table slot.
        L_02045BE4:; //  addr: 02045BE4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BE0u, 3, true);
                Recomp.NoteBlock(ctx, 0x2045BE4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045BE4u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EBCu);
                ctx.R0 = 0xDF0CD6F6u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045BEBu;
                Recomp.PushActiveCall(0x2045BEAu);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045BEAu)) {
                    return;
                }
        L_02045BEA:; //  addr: 02045BEA
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045BE0u, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EC0u);
                ctx.R0 = 0x20E2FC0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EC0u);
                ctx.R2 = 0x20E2FC0u;
                // R0 is the halfword at 0x20E2FC0 + R7. R2 is set to point at that same halfword
                // before FUN_0203FC2C.
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R7); // LDRH R0 [R0+R7]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EC4u);
                ctx.R1 = 0x20FE058u;
                ctx.R2 = ctx.R2 + ctx.R7; // ADD R2 R2 R7
                ctx.R0 = ctx.R0 << 2; // LSL R0 R0 #0x2
                uint lhs11 = ctx.R1;
                uint rhs11 = ctx.R0;
                uint res11 = lhs11 + rhs11;
                ctx.C = res11 < lhs11;
                ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;
                // R6 = 0x20FE058 + 4 × the halfword, the base of a word table indexed after
                // FUN_0203FC2C. For example, halfword 2 gives R6 = 0x20FE060.
                ctx.R6 = res11; // ADDS R6 R1 R0
                ctx.R0 = 5; // MOVS R0 #0x5
                uint val12 = 0;
                ctx.N = (int)val12 < 0;
                ctx.Z = val12 == 0;
                ctx.R1 = val12; // MOVS R1 #0x0
                // FUN_0203FC2C receives R0 = 5, R1 = 0 and R2 = 0x20E2FC0 + R7.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC2Cu, true);
                ctx.R14 = 0x2045C01u;
                Recomp.PushActiveCall(0x2045C00u);
                Funcs.FUN_0203FC2C(ctx); // BL 0x203fc2c
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C00u)) {
                    return;
                }
        L_02045C00:; //  addr: 02045C00
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C00u, 2, true);
                uint lhs13 = ctx.R0;
                uint rhs13 = 0;
                uint res13 = lhs13 - rhs13;
                ctx.N = (int)res13 < 0;
                ctx.C = lhs13 >= rhs13;
                ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ res13)) < 0;
                // After a compare with 0, V is false, so N equal to V means the result is
                // non-negative. That case goes to C0C to index R6's table. A negative result falls
                // into C04.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C0Cu, true);
                    goto L_02045C0C;
                }
        L_02045C04:; //  addr: 02045C04
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C00u, 2, true);
                Recomp.NoteBlock(ctx, 0x2045C04u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045C04u);
                }
                // C04 is reached on a negative FUN_0203FC2C result and when FUN_0203C2F8 returns
                // anything but 1 at 0x2045C38. It stores 1 at 0x20FCDEE and finishes through
                // FUN_0203C0D8 with 0x366F73C3.
                uint val14 = 1;
                ctx.N = (int)val14 < 0;
                ctx.Z = val14 == 0;
                ctx.R0 = val14; // MOVS R0 #0x1
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0); // STRH R0 [R5+0x2]
        L_02045C08:; //  addr: 02045C08
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C00u, 1, true);
                Recomp.NoteBlock(ctx, 0x2045C08u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045C08u);
                }
                // C08 is also entered from 0x2045C5A when FUN_02040510 returns −1, after that path
                // has stored 1 at 0x20FCDEE itself.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EC8u);
                ctx.R0 = 0x366F73C3u;
        L_02045C0A:; //  addr: 02045C0A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C00u, 1, true);
                Recomp.NoteBlock(ctx, 0x2045C0Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045C0Au);
                }
                // C0A is the common exit for R0 values chosen earlier: it runs FUN_0203C0D8 at D94
                // and then the 2046056 tail.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D94u, true);
                goto L_02045D94;
        L_02045C0C:; //  addr: 02045C0C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C00u, 10, true) + CPUTiming.FetchCycles(0x2045C20u, 2, true);
                // R0 becomes the word at R6 + 4×result. For example, result 2 with R6 = 0x20FE060
                // reads 0x20FE068.
                ctx.R0 = ctx.R0 << 2; // LSL R0 R0 #0x2
                ctx.R0 = Loads.Word(ctx.R6 + ctx.R0); // LDR R0 [R6+R0]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045ECCu);
                // The word selects a 4-byte entry at 0x20E3008 + 4×word, kept in R6. Its first
                // halfword, times 4, indexes the word table at 0x2104874, and its second halfword
                // is read at 0x2045C24. For example, word 5 gives R6 = 0x20E301C.
                ctx.R1 = 0x20E3008u;
                ctx.R2 = ctx.R0 << 2; // LSL R2 R0 #0x2
                uint lhs15 = ctx.R1;
                uint rhs15 = ctx.R2;
                uint res15 = lhs15 + rhs15;
                ctx.V = (int)((lhs15 ^ res15) & (rhs15 ^ res15)) < 0;
                ctx.R6 = res15; // ADDS R6 R1 R2
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2); // LDRH R1 [R1+R2]
                ctx.R0 = 10; // MOVS R0 #0xA
                uint shifted16 = ctx.R1 << 2;
                ctx.N = (int)shifted16 < 0;
                ctx.Z = shifted16 == 0;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R2 = shifted16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045ED0u);
                ctx.R1 = 0x2104874u;
                // R1 = the word at 0x2104874 + 4 × the first halfword. It goes with R0 = 10 to
                // FUN_02025A28.
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R2); // LDR R1 [R1+R2]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
                ctx.R14 = 0x2045C25u;
                Recomp.PushActiveCall(0x2045C24u);
                Funcs.FUN_02025A28(ctx); // BL 0x2025a28
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C24u)) {
                    return;
                }
        L_02045C24:; //  addr: 02045C24
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 5, true);
                // R6 now holds the entry's second halfword. It is passed with R0 = 12 to
                // FUN_02025A68 and kept for the comparison after FUN_02075834 and for the negation
                // at 0x2045CB2.
                ctx.R6 = Loads.Halfword(ctx.R6 + 2); // LDRH R6 [R6+0x2]
                ctx.R0 = 12; // MOVS R0 #0xC
                uint lhs17 = ctx.R6;
                uint rhs17 = 0;
                uint res17 = lhs17 + rhs17;
                ctx.N = (int)res17 < 0;
                ctx.Z = res17 == 0;
                ctx.C = res17 < lhs17;
                ctx.V = (int)((lhs17 ^ res17) & (rhs17 ^ res17)) < 0;
                ctx.R1 = res17;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
                ctx.R14 = 0x2045C2Fu;
                Recomp.PushActiveCall(0x2045C2Eu);
                Funcs.FUN_02025A68(ctx); // BL 0x2025a68
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C2Eu)) {
                    return;
                }
        L_02045C2E:; //  addr: 02045C2E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045ED4u);
                // The sequence FUN_0203C160 with a constant, then FUN_0203C2F8, then a test of its
                // R0 recurs several times in this method. Here only a result of 1 continues.
                ctx.R0 = 0x41684355u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045C35u;
                Recomp.PushActiveCall(0x2045C34u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C34u)) {
                    return;
                }
        L_02045C34:; //  addr: 02045C34
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045C39u;
                Recomp.PushActiveCall(0x2045C38u);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C38u)) {
                    return;
                }
        L_02045C38:; //  addr: 02045C38
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 2, true);
                uint lhs18 = ctx.R0;
                uint rhs18 = 1;
                uint res18 = lhs18 - rhs18;
                ctx.N = (int)res18 < 0;
                ctx.Z = res18 == 0;
                ctx.C = lhs18 >= rhs18;
                ctx.V = (int)((lhs18 ^ rhs18) & (lhs18 ^ res18)) < 0;
                // A result equal to 1 goes on to FUN_02075834. Any other value takes C04, storing
                // 1 at 0x20FCDEE.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C3Eu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C04u, true);
                    goto L_02045C04;
                }
        L_02045C3E:; //  addr: 02045C3E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C20u, 1, true) + CPUTiming.FetchCycles(0x2045C40u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075834u, true);
                ctx.R14 = 0x2045C43u;
                Recomp.PushActiveCall(0x2045C42u);
                // FUN_02075834 is called with whatever R0 holds after FUN_0203C2F8, which is 1 on
                // this path.
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C42u)) {
                    return;
                }
        L_02045C42:; //  addr: 02045C42
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C40u, 2, true);
                uint lhs19 = ctx.R0;
                uint rhs19 = ctx.R6;
                uint res19 = lhs19 - rhs19;
                ctx.N = (int)res19 < 0;
                ctx.Z = res19 == 0;
                ctx.C = lhs19 >= rhs19;
                ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
                // C set means R0 >= R6 unsigned, and that goes to the C4E loop. Otherwise 1 is
                // stored at 0x20FCDEE and R0 = 0xAF662279 leaves through C0A. For example, R0 = 30
                // with R6 = 50 takes the else branch.
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C4Eu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C40u, 4, true);
                    uint val20 = 1;
                    ctx.N = (int)val20 < 0;
                    ctx.Z = val20 == 0;
                    ctx.R0 = val20;
                    Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045ED8u);
                    ctx.R0 = 0xAF662279u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C0Au, true);
                    goto L_02045C0A;
                }
        L_02045C4E:; //  addr: 02045C4E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C40u, 3, true);
                // This is the C4E loop head. It is re-entered from 0x2045CA0 whenever FUN_0203C2F8
                // there does not return 2, so FUN_02040510 is asked again on each pass.
                Recomp.NoteBlock(ctx, 0x2045C4Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045C4Eu);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EDCu);
                ctx.R0 = 0xD86112EFu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045C55u;
                Recomp.PushActiveCall(0x2045C54u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C54u)) {
                    return;
                }
        L_02045C54:; //  addr: 02045C54
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C40u, 3, true);
                // R0 = 0 is the only value set for FUN_02040510.
                uint val21 = 0;
                ctx.N = (int)val21 < 0;
                ctx.Z = val21 == 0;
                ctx.R0 = val21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2040510u, true);
                ctx.R14 = 0x2045C5Bu;
                Recomp.PushActiveCall(0x2045C5Au);
                Funcs.FUN_02040510(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C5Au)) {
                    return;
                }
        L_02045C5A:; //  addr: 02045C5A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C40u, 3, true) + CPUTiming.FetchCycles(0x2045C60u, 1, true);
                ctx.R1 = 0;
                // R1 = ~0 = 0xFFFFFFFF. A FUN_02040510 result of −1 stores 1 at 0x20FCDEE and ends
                // through C08. Any other result is used as an index at C6A.
                ctx.R1 = ~ctx.R1;
                uint lhs22 = ctx.R0;
                uint rhs22 = ctx.R1;
                uint res22 = lhs22 - rhs22;
                ctx.Z = res22 == 0;
                ctx.C = lhs22 >= rhs22;
                ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ res22)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C6Au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C60u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045E9Cu);
                    ctx.R0 = 0x20FCDECu;
                    uint val23 = 1;
                    ctx.N = (int)val23 < 0;
                    ctx.Z = val23 == 0;
                    ctx.R1 = val23;
                    Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C08u, true);
                    goto L_02045C08;
                }
        L_02045C6A:; //  addr: 02045C6A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C60u, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EE0u);
                ctx.R1 = 0x219F7F4u;
                // The signed byte at 0x219F7F4 + R0, times 0x70, selects a 0x70-byte record at
                // 0x21A0BCC. For example, byte 3 gives 0x21A0D1C, whose byte at +14 is read from
                // 0x21A0D2A. A byte of −1 gives 0x21A0B5C.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R0 = 0x70;
                ctx.R2 = ctx.R1;
                uint product24 = ctx.R0 * ctx.R2;
                ctx.R2 = product24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EE4u);
                ctx.R0 = 0x21A0BCCu;
                ctx.R1 = 1;
                uint lhs25 = ctx.R0;
                uint rhs25 = ctx.R2;
                uint res25 = lhs25 + rhs25;
                ctx.C = res25 < lhs25;
                ctx.V = (int)((lhs25 ^ res25) & (rhs25 ^ res25)) < 0;
                ctx.R0 = res25;
                ctx.R0 = Memory.Read8(ctx.R0 + 14);
                uint masked26 = ctx.R1 & ctx.R0;
                ctx.Z = masked26 == 0;
                // The branches test bits 0 and 1 of the record byte. Bit 0 set leads to C86. Bit 0
                // clear with bit 1 clear leads to CAC. Bit 0 clear with bit 1 set falls into C86
                // as well. Examples: 0x00 goes to CAC, 0x01 to C90, and 0x02 or 0x03 to the
                // 0x2819869B load.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C86u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 3, true);
                    ctx.R1 = 2;
                    uint masked27 = ctx.R1 & ctx.R0;
                    ctx.N = (int)masked27 < 0;
                    ctx.Z = masked27 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2045CACu, true);
                        goto L_02045CAC;
                    }
                }
        L_02045C86:; //  addr: 02045C86
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 3, true);
                ctx.R1 = 2;
                uint masked28 = ctx.R0 & ctx.R1;
                ctx.N = (int)masked28 < 0;
                ctx.Z = masked28 == 0;
                // At C86, bit 1 clear goes to C90 and loads 0x5F1EB60D. That case needs bit 0 set,
                // because the path with both bits clear already left for CAC.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C90u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EE8u);
                    ctx.R0 = 0x2819869Bu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C92u, true);
                    goto L_02045C92;
                }
        L_02045C90:; //  addr: 02045C90
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EECu);
                ctx.R0 = 0x5F1EB60Du;
        L_02045C92:; //  addr: 02045C92
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045C97u;
                Recomp.PushActiveCall(0x2045C96u);
                // FUN_0203C0D8 receives either 0x2819869B or 0x5F1EB60D. FUN_0203C160 with
                // 0xB110D721 and FUN_0203C2F8 follow.
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C96u)) {
                    return;
                }
        L_02045C96:; //  addr: 02045C96
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EF0u);
                ctx.R0 = 0xB110D721u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045C9Du;
                Recomp.PushActiveCall(0x2045C9Cu);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045C9Cu)) {
                    return;
                }
        L_02045C9C:; //  addr: 02045C9C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045C80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045CA1u;
                Recomp.PushActiveCall(0x2045CA0u);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CA0u)) {
                    return;
                }
        L_02045CA0:; //  addr: 02045CA0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CA0u, 2, true);
                uint lhs29 = ctx.R0;
                uint rhs29 = 2;
                uint res29 = lhs29 - rhs29;
                ctx.N = (int)res29 < 0;
                ctx.Z = res29 == 0;
                ctx.C = lhs29 >= rhs29;
                ctx.V = (int)((lhs29 ^ rhs29) & (lhs29 ^ res29)) < 0;
                // If FUN_0203C2F8 returns anything but 2, execution loops back to C4E. A result of
                // 2 stores 1 at 0x20FCDEE and leaves through CDE with R0 = 0x58737214.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C4Eu, true);
                    goto L_02045C4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CA0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045E9Cu);
                ctx.R0 = 0x20FCDECu;
                uint val30 = 1;
                ctx.N = (int)val30 < 0;
                ctx.Z = val30 == 0;
                ctx.R1 = val30;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045CDEu, true);
                goto L_02045CDE;
        L_02045CAC:; //  addr: 02045CAC
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CA0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EF4u);
                // CAC is reached when record bits 0 and 1 are both clear. It calls FUN_0203C0D8
                // with 0x48DE0F7E before the steps below.
                ctx.R0 = 0x48DE0F7Eu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045CB3u;
                Recomp.PushActiveCall(0x2045CB2u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CB2u)) {
                    return;
                }
        L_02045CB2:; //  addr: 02045CB2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CA0u, 3, true);
                uint rhs31 = ctx.R6;
                uint lhs31 = 0;
                // RSBS gives R0 = 0 − R6, the negated second table halfword, for FUN_02075840. For
                // example, R6 = 50 gives 0xFFFFFFCE.
                uint res31 = lhs31 - rhs31;
                ctx.N = (int)res31 < 0;
                ctx.Z = res31 == 0;
                ctx.C = lhs31 >= rhs31;
                ctx.V = (int)((lhs31 ^ rhs31) & (lhs31 ^ res31)) < 0;
                ctx.R0 = res31; // RSBS R0 R6 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
                ctx.R14 = 0x2045CB9u;
                Recomp.PushActiveCall(0x2045CB8u);
                Funcs.FUN_02075840(ctx); // BL 0x2075840
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CB8u)) {
                    return;
                }
        L_02045CB8:; //  addr: 02045CB8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CA0u, 4, true) + CPUTiming.FetchCycles(0x2045CC0u, 3, true);
                ctx.R1 = 0xFEu; // MOV R1 #0xFE
                ctx.R0 = 0x1u; // MOV R0 #0x1
                // R1 = 0xFE << 2 = 0x3F8, so FUN_020C9F60 receives (1, 0x3F8, 0). ctx.C takes bit
                // 30 of 0xFE, which is 0.
                uint shifted32 = ctx.R1 << 2;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = shifted32;
                ctx.R2 = 0u; // MOV R2 #0x0
                uint val33 = 1;
                ctx.N = (int)val33 < 0;
                ctx.Z = val33 == 0;
                // R6 = 1 is the value stored at 0x20FCDEE at 0x2045CD6 if FUN_0203C2F8 then
                // returns 2.
                ctx.R6 = val33; // MOVS R6 #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
                ctx.R14 = 0x2045CC7u;
                Recomp.PushActiveCall(0x2045CC6u);
                Funcs.FUN_020C9F60(ctx); // BL 0x20c9f60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CC6u)) {
                    return;
                }
        L_02045CC6:; //  addr: 02045CC6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EF8u);
                ctx.R0 = 0x3FD93FE8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045CCDu;
                Recomp.PushActiveCall(0x2045CCCu);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CCCu)) {
                    return;
                }
        L_02045CCC:; //  addr: 02045CCC
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045EFCu);
                ctx.R0 = 0xC617E7B7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045CD3u;
                Recomp.PushActiveCall(0x2045CD2u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CD2u)) {
                    return;
                }
        L_02045CD2:; //  addr: 02045CD2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045CD7u;
                Recomp.PushActiveCall(0x2045CD6u);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CD6u)) {
                    return;
                }
        L_02045CD6:; //  addr: 02045CD6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 2, true);
                uint lhs34 = ctx.R0;
                uint rhs34 = 2;
                uint res34 = lhs34 - rhs34;
                ctx.N = (int)res34 < 0;
                ctx.Z = res34 == 0;
                ctx.C = lhs34 >= rhs34;
                ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ res34)) < 0;
                // Any result but 2 restarts the whole handler at BE4, which rereads the same slot
                // through R7. A result of 2 stores R6 at 0x20FCDEE and falls into CDE.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045BE4u, true);
                    goto L_02045BE4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045E9Cu);
                ctx.R0 = 0x20FCDECu;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
        L_02045CDE:; //  addr: 02045CDE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CC0u, 1, true) + CPUTiming.FetchCycles(0x2045CE0u, 1, true);
                // CDE is shared by the C92 and CAC paths. Both leave through C0A with R0 =
                // 0x58737214.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F00u);
                ctx.R0 = 0x58737214u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C0Au, true);
                goto L_02045C0A;
        L_02045CE2:; //  addr: 02045CE2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CE0u, 6, true);
                // This is the CE2 handler. R0 = 0x3F8 and R1 = 0 go to FUN_020C9EE4, and R5 = 0
                // starts the loop index, so R5 no longer holds 0x20FCDEC on this path.
                ctx.R0 = 0xFEu;
                uint shifted35 = ctx.R0 << 2;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = shifted35;
                ctx.R1 = 0;
                uint val36 = 0;
                ctx.N = (int)val36 < 0;
                ctx.Z = val36 == 0;
                ctx.R5 = val36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9EE4u, true);
                ctx.R14 = 0x2045CEFu;
                Recomp.PushActiveCall(0x2045CEEu);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CEEu)) {
                    return;
                }
        L_02045CEE:; //  addr: 02045CEE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CE0u, 2, true);
                uint lhs37 = ctx.R0;
                uint rhs37 = 0;
                uint res37 = lhs37 - rhs37;
                ctx.N = (int)res37 < 0;
                ctx.Z = res37 == 0;
                ctx.C = lhs37 >= rhs37;
                ctx.V = (int)((lhs37 ^ rhs37) & (lhs37 ^ res37)) < 0;
                // A zero result goes to D92, where R0 = 0xA80BE660 reaches FUN_0203C0D8 and then
                // the 2046056 tail.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D92u, true);
                    goto L_02045D92;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CE0u, 3, true);
                // R0 = 0x64 (100) is passed to FUN_02034920, whose result becomes the limit R6 for
                // the byte comparisons.
                uint val38 = 0x64;
                ctx.N = (int)val38 < 0;
                ctx.Z = val38 == 0;
                ctx.R0 = val38;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2034920u, true);
                ctx.R14 = 0x2045CF9u;
                Recomp.PushActiveCall(0x2045CF8u);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045CF8u)) {
                    return;
                }
        L_02045CF8:; //  addr: 02045CF8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045CE0u, 4, true) + CPUTiming.FetchCycles(0x2045D00u, 1, true);
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = ctx.R0 << 1;
                ctx.R0 = ctx.R0 + ctx.R1;
                // R7 = 3 × [R13+0xC] − 2 is the first of three consecutive indexes passed to
                // FUN_020460F8. For example, 5 gives 13, so the loop uses 13, 14 and 15.
                ctx.R7 = ctx.R0 - 2;
        L_02045D02:; //  addr: 02045D02
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D00u, 6, true);
                Recomp.NoteBlock(ctx, 0x2045D02u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045D02u);
                }
                // R2 = R13+0x1E, formed as R13+28 plus 2, is the buffer FUN_020460F8 writes on
                // each pass. R0 = 0x2132694 goes with it.
                ctx.R2 = ctx.R13 + 28;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F04u);
                ctx.R0 = 0x2132694u;
                // R1 = R7 + R5 steps through the three indexes as R5 runs from 0 to 2.
                ctx.R1 = ctx.R7 + ctx.R5; // ADD R1 R7 R5
                uint lhs39 = ctx.R2;
                uint rhs39 = 2;
                uint res39 = lhs39 + rhs39;
                ctx.N = (int)res39 < 0;
                ctx.Z = res39 == 0;
                ctx.C = res39 < lhs39;
                ctx.V = (int)((lhs39 ^ res39) & (rhs39 ^ res39)) < 0;
                ctx.R2 = res39; // ADDS R2 R2 #0x2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20460F8u, true);
                ctx.R14 = 0x2045D0Fu;
                Recomp.PushActiveCall(0x2045D0Eu);
                Funcs.FUN_020460F8(ctx); // BL 0x20460f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D0Eu)) {
                    return;
                }
        L_02045D0E:; //  addr: 02045D0E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D00u, 8, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                // The byte at R13+0x1E, the first byte of the buffer just filled, is copied to
                // R13+0x1A + R5. This builds three bytes at R13+0x1A..0x1C, one per index.
                ctx.R1 = Memory.Read8(ctx.R0 + 14); // LDRB R1 [R0+0xE]
                ctx.R0 = ctx.R13 + 24; // ADD R0 R13 #0x18
                ctx.R0 = ctx.R0 + 2;
                Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1); // STRB R1 [R0+R5]
                ctx.R5 = ctx.R5 + 1; // ADD R5 R5 #0x1
                uint lhs40 = ctx.R5;
                uint rhs40 = 3;
                uint res40 = lhs40 - rhs40;
                ctx.N = (int)res40 < 0;
                ctx.V = (int)((lhs40 ^ rhs40) & (lhs40 ^ res40)) < 0;
                // The loop repeats while R5 < 3, signed. It runs exactly three times starting from
                // R5 = 0.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D02u, true);
                    goto L_02045D02;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D00u, 1, true) + CPUTiming.FetchCycles(0x2045D20u, 7, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                ctx.R0 = Memory.Read8(ctx.R0 + 10); // LDRB R0 [R0+0xA]
                // R1 starts at 0. The byte at R13+0x1B raises it to 1 if greater than R6, and the
                // byte at R13+0x1C raises it to 2 if greater. For example, with R6 = 50, bytes 60
                // and 70 give 2, bytes 60 and 40 give 1, and bytes 10 and 20 give 0.
                ctx.R1 = 0; // MOV R1 #0x0
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                ctx.R0 = Memory.Read8(ctx.R0 + 11); // LDRB R0 [R0+0xB]
                uint lhs41 = ctx.R0;
                uint rhs41 = ctx.R6;
                uint res41 = lhs41 - rhs41;
                ctx.N = (int)res41 < 0;
                ctx.Z = res41 == 0;
                ctx.V = (int)((lhs41 ^ rhs41) & (lhs41 ^ res41)) < 0;
                // Z set or N differing from V means the byte is <= R6 signed. Only a strictly
                // greater byte changes R1.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D30u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D20u, 1, true);
                    ctx.R1 = 1;
                }
        L_02045D30:; //  addr: 02045D30
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D20u, 4, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                ctx.R0 = Memory.Read8(ctx.R0 + 12); // LDRB R0 [R0+0xC]
                uint lhs42 = ctx.R0;
                uint rhs42 = ctx.R6;
                uint res42 = lhs42 - rhs42;
                ctx.N = (int)res42 < 0;
                ctx.Z = res42 == 0;
                ctx.V = (int)((lhs42 ^ rhs42) & (lhs42 ^ res42)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D3Au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D20u, 1, true);
                    ctx.R1 = 2;
                }
        L_02045D3A:; //  addr: 02045D3A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D20u, 3, true) + CPUTiming.FetchCycles(0x2045D40u, 3, true);
                ctx.R2 = ctx.R13 + 28;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F04u);
                ctx.R0 = 0x2132694u;
                // R1 = R7 + R1 refetches the index picked above, so the buffer at R13+0x1E ends up
                // holding that index's data for the reads that follow.
                ctx.R1 = ctx.R7 + ctx.R1; // ADD R1 R7 R1
                uint lhs43 = ctx.R2;
                uint rhs43 = 2;
                uint res43 = lhs43 + rhs43;
                ctx.N = (int)res43 < 0;
                ctx.Z = res43 == 0;
                ctx.C = res43 < lhs43;
                ctx.V = (int)((lhs43 ^ res43) & (rhs43 ^ res43)) < 0;
                ctx.R2 = res43; // ADDS R2 R2 #0x2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20460F8u, true);
                ctx.R14 = 0x2045D47u;
                Recomp.PushActiveCall(0x2045D46u);
                Funcs.FUN_020460F8(ctx); // BL 0x20460f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D46u)) {
                    return;
                }
        L_02045D46:; //  addr: 02045D46
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D40u, 4, true);
                ctx.R0 = 2;
                // R0 = 2 << 10 = 0x800 is passed to FUN_02026998. Its result, copied into R5, is
                // the base address used by every call that follows in this handler.
                uint shifted44 = ctx.R0 << 10;
                ctx.N = (int)shifted44 < 0;
                ctx.Z = shifted44 == 0;
                ctx.C = (ctx.R0 & 0x400000) != 0;
                ctx.R0 = shifted44;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                ctx.R14 = 0x2045D4Fu;
                Recomp.PushActiveCall(0x2045D4Eu);
                Funcs.FUN_02026998(ctx); // BL 0x2026998
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D4Eu)) {
                    return;
                }
        L_02045D4E:; //  addr: 02045D4E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D40u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F08u);
                ctx.R1 = 0x20FECF4u;
                uint lhs45 = ctx.R0;
                uint rhs45 = 0;
                uint res45 = lhs45 + rhs45;
                ctx.N = (int)res45 < 0;
                ctx.Z = res45 == 0;
                ctx.C = res45 < lhs45;
                ctx.V = (int)((lhs45 ^ res45) & (rhs45 ^ res45)) < 0;
                // FUN_0203C1A0 receives R5 and R1 = 0x20FECF4.
                ctx.R5 = res45; // ADDS R5 R0 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C1A0u, true);
                ctx.R14 = 0x2045D57u;
                Recomp.PushActiveCall(0x2045D56u);
                Funcs.FUN_0203C1A0(ctx); // BL 0x203c1a0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D56u)) {
                    return;
                }
        L_02045D56:; //  addr: 02045D56
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D40u, 5, true) + CPUTiming.FetchCycles(0x2045D60u, 3, true);
                ctx.R1 = ctx.R13 + 16; // ADD R1 R13 #0x10
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F0Cu);
                ctx.R6 = 0x3FDu;
                // R1 = the halfword at R13+0x20, offset 2 in the buffer refilled by FUN_020460F8.
                ctx.R1 = Loads.Halfword(ctx.R1 + 16); // LDRH R1 [R1+0x10]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F10u);
                ctx.R0 = 0x20FDAFDu;
                // FUN_02044A64 receives R0 = 0x20FDAFD, the halfword in R1, R2 = R5 + 6 and R3 =
                // R6 = 0x3FD.
                ctx.R2 = ctx.R5 + 6; // ADD R2 R5 #0x6
                uint lhs46 = ctx.R6;
                uint rhs46 = 0;
                uint res46 = lhs46 + rhs46;
                ctx.N = (int)res46 < 0;
                ctx.Z = res46 == 0;
                ctx.C = res46 < lhs46;
                ctx.V = (int)((lhs46 ^ res46) & (rhs46 ^ res46)) < 0;
                ctx.R3 = res46;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2044A64u, true);
                ctx.R14 = 0x2045D67u;
                Recomp.PushActiveCall(0x2045D66u);
                Funcs.FUN_02044A64(ctx); // BL 0x2044a64
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D66u)) {
                    return;
                }
        L_02045D66:; //  addr: 02045D66
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D60u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F14u);
                // R7 = 0x20FECFC is kept across FUN_02025A54 and passed as R1 to the second
                // FUN_0203C1A0 call. The first call got 0x20FECF4.
                ctx.R7 = 0x20FECFCu;
                uint lhs47 = ctx.R5;
                uint rhs47 = 0;
                uint res47 = lhs47 + rhs47;
                ctx.N = (int)res47 < 0;
                ctx.Z = res47 == 0;
                ctx.C = res47 < lhs47;
                ctx.V = (int)((lhs47 ^ res47) & (rhs47 ^ res47)) < 0;
                ctx.R0 = res47;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A54u, true);
                ctx.R14 = 0x2045D6Fu;
                Recomp.PushActiveCall(0x2045D6Eu);
                Funcs.FUN_02025A54(ctx); // BL 0x2025a54
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D6Eu)) {
                    return;
                }
        L_02045D6E:; //  addr: 02045D6E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D60u, 5, true);
                // R0 = R5 + 2 × the FUN_02025A54 result, a halfword offset into the block at R5.
                // For example, result 8 gives R5 + 16.
                ctx.R0 = ctx.R0 << 1; // LSL R0 R0 #0x1
                ctx.R0 = ctx.R5 + ctx.R0; // ADD R0 R5 R0
                uint lhs48 = ctx.R7;
                uint rhs48 = 0;
                uint res48 = lhs48 + rhs48;
                ctx.N = (int)res48 < 0;
                ctx.Z = res48 == 0;
                ctx.C = res48 < lhs48;
                ctx.V = (int)((lhs48 ^ res48) & (rhs48 ^ res48)) < 0;
                ctx.R1 = res48;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C1A0u, true);
                ctx.R14 = 0x2045D79u;
                Recomp.PushActiveCall(0x2045D78u);
                Funcs.FUN_0203C1A0(ctx); // BL 0x203c1a0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D78u)) {
                    return;
                }
        L_02045D78:; //  addr: 02045D78
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D60u, 4, true);
                // FUN_0205CE78 receives R0 = 0 and R1 = R5. FUN_02026CE8 then receives R5 alone.
                ctx.R0 = 0u; // MOV R0 #0x0
                uint lhs49 = ctx.R5;
                uint rhs49 = 0;
                uint res49 = lhs49 + rhs49;
                ctx.N = (int)res49 < 0;
                ctx.Z = res49 == 0;
                ctx.C = res49 < lhs49;
                ctx.V = (int)((lhs49 ^ res49) & (rhs49 ^ res49)) < 0;
                ctx.R1 = res49;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205CE78u, true);
                ctx.R14 = 0x2045D81u;
                Recomp.PushActiveCall(0x2045D80u);
                Funcs.FUN_0205CE78(ctx); // BL 0x205ce78
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D80u)) {
                    return;
                }
        L_02045D80:; //  addr: 02045D80
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 3, true);
                uint lhs50 = ctx.R5;
                uint rhs50 = 0;
                uint res50 = lhs50 + rhs50;
                ctx.N = (int)res50 < 0;
                ctx.Z = res50 == 0;
                ctx.C = res50 < lhs50;
                ctx.V = (int)((lhs50 ^ res50) & (rhs50 ^ res50)) < 0;
                ctx.R0 = res50;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
                ctx.R14 = 0x2045D87u;
                Recomp.PushActiveCall(0x2045D86u);
                Funcs.FUN_02026CE8(ctx); // BL 0x2026ce8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D86u)) {
                    return;
                }
        L_02045D86:; //  addr: 02045D86
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 5, true);
                ctx.R0 = 0; // MOV R0 #0x0
                uint lhs51 = ctx.R6;
                uint rhs51 = 5;
                uint res51 = lhs51 - rhs51;
                ctx.C = lhs51 >= rhs51;
                ctx.V = (int)((lhs51 ^ rhs51) & (lhs51 ^ res51)) < 0;
                // R1 = R6 − 5, which is 0x3F8 when R6 still holds the 0x3FD set before
                // FUN_02044A64. FUN_020C9F60 therefore gets (0, 0x3F8, 0).
                ctx.R1 = res51; // SUBS R1 R6 #0x5
                uint val52 = 0;
                ctx.N = (int)val52 < 0;
                ctx.Z = val52 == 0;
                ctx.R2 = val52; // MOVS R2 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
                ctx.R14 = 0x2045D91u;
                Recomp.PushActiveCall(0x2045D90u);
                Funcs.FUN_020C9F60(ctx); // BL 0x20c9f60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D90u)) {
                    return;
                }
        L_02045D90:; //  addr: 02045D90
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 1, true);
                // The CE2 handler's work path ends at the 2046056 tail with R4 still 0 from
                // 0x2045B7C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046056u, true);
                goto L_02046056;
        L_02045D92:; //  addr: 02045D92
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 1, true);
                Recomp.NoteBlock(ctx, 0x2045D92u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045D92u);
                }
                // D92 is entered when FUN_020C9EE4 returns 0, and from F6A, which gathers the
                // negative and zero results in the D9A handler and FUN_0203C2F8 results of 2. The
                // 2046034 tail loads the same 0xA80BE660.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F18u);
                ctx.R0 = 0xA80BE660u;
        // D94 calls FUN_0203C0D8 with the R0 chosen by the path that led here: 0x366F73C3,
        // 0xAF662279, 0x58737214, 0xDEF5D6A or 0xA80BE660.
        L_02045D94:; //  addr: 02045D94
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045D99u;
                Recomp.PushActiveCall(0x2045D98u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045D98u)) {
                    return;
                }
        L_02045D98:; //  addr: 02045D98
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046056u, true);
                goto L_02046056;
        L_02045D9A:; //  addr: 02045D9A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045D80u, 3, true);
                // This is the D9A handler. It is entered from the table and re-entered from
                // 0x2045E46 when the lookup below leaves R5 = 0, and from 0x2045F64 when
                // FUN_0203C2F8 does not return 2.
                Recomp.NoteBlock(ctx, 0x2045D9Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045D9Au);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F1Cu);
                ctx.R0 = 0x735E21D7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045DA1u;
                Recomp.PushActiveCall(0x2045DA0u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DA0u)) {
                    return;
                }
        L_02045DA0:; //  addr: 02045DA0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DA0u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F20u);
                ctx.R0 = 0x21324D0u;
                ctx.R7 = 1; // MOV R7 #0x1
                // R7 = 1 is stored as a word at 0x213250C (0x21324D0 + 0x3C). R7 stays 1 for
                // FUN_0205C7B4, FUN_0203FC2C and the byte written at 0x2045DDA.
                Memory.Write32(ctx.R0 + 60, ctx.R7); // STR R7 [R0+0x3C]
                ctx.R0 = 0u; // MOV R0 #0x0
                // FUN_02041340 receives R0 = 0 and R1 = 1. R5 = 0 is set alongside and later gives
                // R5 − 1 at 0x2045DC6 and the starting index of the search at 0x2045E24.
                ctx.R1 = 1;
                uint val53 = 0u;
                ctx.N = (int)val53 < 0;
                ctx.Z = val53 == 0;
                ctx.R5 = val53; // MOV R5 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2041340u, true);
                ctx.R14 = 0x2045DB1u;
                Recomp.PushActiveCall(0x2045DB0u);
                Funcs.FUN_02041340(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DB0u)) {
                    return;
                }
        L_02045DB0:; //  addr: 02045DB0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DA0u, 2, true);
                uint lhs54 = ctx.R0;
                uint rhs54 = 0;
                uint res54 = lhs54 + rhs54;
                ctx.N = (int)res54 < 0;
                ctx.Z = res54 == 0;
                ctx.C = res54 < lhs54;
                ctx.V = (int)((lhs54 ^ res54) & (rhs54 ^ res54)) < 0;
                ctx.R6 = res54; // ADDS R6 R0 #0x0
                // A negative result goes through DD8 and F6A to D92. A non-negative result is kept
                // in R6 and stays in R0 for FUN_02075C00.
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045DD8u, true);
                    goto L_02045DD8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DA0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075C00u, true);
                ctx.R14 = 0x2045DB9u;
                Recomp.PushActiveCall(0x2045DB8u);
                Funcs.FUN_02075C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DB8u)) {
                    return;
                }
        L_02045DB8:; //  addr: 02045DB8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DA0u, 2, true);
                uint val55 = ctx.R0;
                ctx.Z = val55 == 0;
                // A nonzero result continues at DC6. Zero calls FUN_0205C7B4 with R7 = 1 and
                // leaves through C0A with R0 = 0xDEF5D6A.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045DC6u, true);
                    goto L_02045DC6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DA0u, 2, true) + CPUTiming.FetchCycles(0x2045DC0u, 1, true);
                uint lhs56 = ctx.R7;
                uint rhs56 = 0;
                uint res56 = lhs56 + rhs56;
                ctx.N = (int)res56 < 0;
                ctx.Z = res56 == 0;
                ctx.C = res56 < lhs56;
                ctx.V = (int)((lhs56 ^ res56) & (rhs56 ^ res56)) < 0;
                ctx.R0 = res56; // ADDS R0 R7 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
                ctx.R14 = 0x2045DC3u;
                Recomp.PushActiveCall(0x2045DC2u);
                Funcs.FUN_0205C7B4(ctx); // BL 0x205c7b4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DC2u)) {
                    return;
                }
        L_02045DC2:; //  addr: 02045DC2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DC0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F24u);
                ctx.R0 = 0xDEF5D6Au;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045C0Au, true);
                goto L_02045C0A;
        L_02045DC6:; //  addr: 02045DC6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DC0u, 7, true);
                // R0 = R5 − 1 = 0xFFFFFFFF, since R5 is 0 here. It is stored at R13+0x2C, whose
                // address goes to FUN_0203FC2C in R2 along with R0 = 1 and R1 = R6.
                ctx.R0 = ctx.R5 - 1;
                Memory.Write32(ctx.R13 + 44, ctx.R0); // STR R0 [R13+0x2C]
                ctx.R0 = ctx.R7;
                uint lhs57 = ctx.R6;
                uint rhs57 = 0;
                uint res57 = lhs57 + rhs57;
                ctx.N = (int)res57 < 0;
                ctx.Z = res57 == 0;
                ctx.C = res57 < lhs57;
                ctx.V = (int)((lhs57 ^ res57) & (rhs57 ^ res57)) < 0;
                ctx.R1 = res57; // ADDS R1 R6 #0x0
                ctx.R2 = ctx.R13 + 44; // ADD R2 R13 #0x2C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC2Cu, true);
                ctx.R14 = 0x2045DD5u;
                Recomp.PushActiveCall(0x2045DD4u);
                Funcs.FUN_0203FC2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DD4u)) {
                    return;
                }
        L_02045DD4:; //  addr: 02045DD4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DC0u, 2, true);
                uint lhs58 = ctx.R0;
                uint rhs58 = 0;
                uint res58 = lhs58 + rhs58;
                ctx.N = (int)res58 < 0;
                ctx.Z = res58 == 0;
                ctx.C = res58 < lhs58;
                ctx.V = (int)((lhs58 ^ res58) & (rhs58 ^ res58)) < 0;
                ctx.R1 = res58; // ADDS R1 R0 #0x0
                // A non-negative result continues at DDA with the value also in R1. A negative
                // result goes to DD8.
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045DDAu, true);
                    goto L_02045DDA;
                }
        L_02045DD8:; //  addr: 02045DD8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DC0u, 1, true);
                // DD8 goes through F6A to D92, ending the handler with FUN_0203C0D8(0xA80BE660)
                // and the 2046056 tail.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F6Au, true);
                goto L_02045F6A;
        L_02045DDA:; //  addr: 02045DDA
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DC0u, 3, true) + CPUTiming.FetchCycles(0x2045DE0u, 4, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                // R7 = 1 is written as the byte at R13+0x10, whose address goes to FUN_02075BC4 as
                // R3. R2 = R13+0x28 is where a word is read back from into R7.
                Memory.Write8(ctx.R0, (byte)ctx.R7); // STRB R7 [R0]
                uint lhs59 = ctx.R6;
                uint rhs59 = 0;
                uint res59 = lhs59 + rhs59;
                ctx.N = (int)res59 < 0;
                ctx.Z = res59 == 0;
                ctx.C = res59 < lhs59;
                ctx.V = (int)((lhs59 ^ res59) & (rhs59 ^ res59)) < 0;
                ctx.R0 = res59; // ADDS R0 R6 #0x0
                ctx.R2 = ctx.R13 + 40; // ADD R2 R13 #0x28
                ctx.R3 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075BC4u, true);
                ctx.R14 = 0x2045DE9u;
                Recomp.PushActiveCall(0x2045DE8u);
                Funcs.FUN_02075BC4(ctx); // BL 0x2075bc4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DE8u)) {
                    return;
                }
        L_02045DE8:; //  addr: 02045DE8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DE0u, 3, true);
                // R7 = the word at R13+0x28, the value the search below compares against each
                // entry's first halfword.
                ctx.R7 = Loads.Word(ctx.R13 + 40); // LDR R7 [R13+0x28]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F28u);
                // R6 = 0x213286C is the base for two words: +0x24, read as a signed bound on R5,
                // and +0x28, passed to FUN_0203DECC.
                ctx.R6 = 0x213286Cu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E24u, true);
                goto L_02045E24;
        L_02045DEE:; //  addr: 02045DEE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DE0u, 2, true);
                // DEE is the loop body, entered from 0x2045E32 while R5 is below the bound.
                Recomp.NoteBlock(ctx, 0x2045DEEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2045DEEu);
                }
                uint lhs60 = ctx.R0;
                uint rhs60 = 0;
                uint res60 = lhs60 - rhs60;
                ctx.N = (int)res60 < 0;
                ctx.Z = res60 == 0;
                ctx.C = lhs60 >= rhs60;
                ctx.V = (int)((lhs60 ^ rhs60) & (lhs60 ^ res60)) < 0;
                // R0 is the bound read at 0x2045E32. A negative bound calls
                // FUN_0203DECC(0x21327EC, word at R6+0x28) again before 0x2045DFA rereads it.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045DFAu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DE0u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F2Cu);
                    ctx.R0 = 0x21327ECu;
                    ctx.R1 = Loads.Word(ctx.R6 + 40);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203DECCu, true);
                    ctx.R14 = 0x2045DFBu;
                    Recomp.PushActiveCall(0x2045DFAu);
                    Funcs.FUN_0203DECC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045DFAu)) {
                        return;
                    }
                }
        L_02045DFA:; //  addr: 02045DFA
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045DE0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R6 + 36); // LDR R0 [R6+0x24]
                uint lhs61 = ctx.R5;
                uint rhs61 = ctx.R0;
                uint res61 = lhs61 - rhs61;
                ctx.N = (int)res61 < 0;
                ctx.V = (int)((lhs61 ^ rhs61) & (lhs61 ^ res61)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E14u, true);
                    goto L_02045E14;
                }
                // If R5 is below the bound, FUN_0202E128 receives 0x21327F0 and R5 × 4 (R5 = 3
                // gives 12). FUN_0202E19C then receives 0x21327F0, R13+0x22 and 4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E00u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F30u);
                ctx.R0 = 0x21327F0u;
                uint shifted62 = ctx.R5 << 2;
                ctx.N = (int)shifted62 < 0;
                ctx.Z = shifted62 == 0;
                ctx.C = (ctx.R5 & 0x40000000) != 0;
                ctx.R1 = shifted62;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202E128u, true);
                ctx.R14 = 0x2045E09u;
                Recomp.PushActiveCall(0x2045E08u);
                Funcs.FUN_0202E128(ctx); // BL 0x202e128
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E08u)) {
                    return;
                }
        L_02045E08:; //  addr: 02045E08
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E00u, 6, true);
                ctx.R1 = ctx.R13 + 32; // ADD R1 R13 #0x20
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F30u);
                ctx.R0 = 0x21327F0u;
                uint lhs63 = ctx.R1;
                uint rhs63 = 2;
                uint res63 = lhs63 + rhs63;
                ctx.C = res63 < lhs63;
                ctx.V = (int)((lhs63 ^ res63) & (rhs63 ^ res63)) < 0;
                ctx.R1 = res63; // ADDS R1 R1 #0x2
                uint val64 = 4;
                ctx.N = (int)val64 < 0;
                ctx.Z = val64 == 0;
                ctx.R2 = val64; // MOVS R2 #0x4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202E19Cu, true);
                ctx.R14 = 0x2045E15u;
                Recomp.PushActiveCall(0x2045E14u);
                Funcs.FUN_0202E19C(ctx); // BL 0x202e19c
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E14u)) {
                    return;
                }
        L_02045E14:; //  addr: 02045E14
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E00u, 4, true);
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                // The signed halfword at R13+0x22 is compared with R7. Only Z is written here, and
                // the remaining fields keep their earlier values.
                ctx.R0 = (uint)(short)Loads.Halfword(ctx.R0 + 18); // LDRSH R0 [R0+0x12]
                uint diff65 = ctx.R0 - ctx.R7;
                ctx.Z = diff65 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E22u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E00u, 2, true) + CPUTiming.FetchCycles(0x2045E20u, 1, true);
                    ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                    // On a match, R5 takes the signed halfword at R13+0x24 and the search ends at
                    // E3A. For example, an entry whose halfwords are (R7, 7) gives R5 = 7.
                    ctx.R5 = (uint)(short)Loads.Halfword(ctx.R0 + 20); // LDRSH R5 [R0+0x14]
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E3Au, true);
                    goto L_02045E3A;
                }
        L_02045E22:; //  addr: 02045E22
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 1, true);
                // With no match, R5 moves to the next entry.
                ctx.R5 = ctx.R5 + 1; // ADD R5 R5 #0x1
        L_02045E24:; //  addr: 02045E24
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 3, true);
                // E24 is the loop head and rereads the bound at R6+0x24 on every pass. A negative
                // bound triggers FUN_0203DECC before it is read again at E32.
                ctx.R0 = Loads.Word(ctx.R6 + 36); // LDR R0 [R6+0x24]
                uint lhs66 = ctx.R0;
                uint rhs66 = 0;
                uint res66 = lhs66 - rhs66;
                ctx.N = (int)res66 < 0;
                ctx.Z = res66 == 0;
                ctx.C = lhs66 >= rhs66;
                ctx.V = (int)((lhs66 ^ rhs66) & (lhs66 ^ res66)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E32u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F2Cu);
                    ctx.R0 = 0x21327ECu;
                    ctx.R1 = Loads.Word(ctx.R6 + 40);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203DECCu, true);
                    ctx.R14 = 0x2045E33u;
                    Recomp.PushActiveCall(0x2045E32u);
                    Funcs.FUN_0203DECC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E32u)) {
                        return;
                    }
                }
        L_02045E32:; //  addr: 02045E32
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 3, true);
                ctx.R0 = Loads.Word(ctx.R6 + 36); // LDR R0 [R6+0x24]
                uint lhs67 = ctx.R5;
                uint rhs67 = ctx.R0;
                uint res67 = lhs67 - rhs67;
                ctx.N = (int)res67 < 0;
                ctx.V = (int)((lhs67 ^ rhs67) & (lhs67 ^ res67)) < 0;
                // R5 below the bound (signed) goes to DEE for the next entry. Otherwise no entry
                // matched. A bound of 0 ends the loop on its first check.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045DEEu, true);
                    goto L_02045DEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 1, true);
                // When no entry matched, R5 = 0. The check at E3A turns that into
                // FUN_0203C0D8(0x4591141) and a restart of the D9A handler.
                ctx.R5 = 0;
        L_02045E3A:; //  addr: 02045E3A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E20u, 3, true);
                // R7 = R13+0x10, the byte buffer passed to FUN_02075BC4 earlier. A result of R5 =
                // 0 restarts the handler; any other value continues at E48.
                ctx.R7 = ctx.R13 + 16;
                uint lhs68 = ctx.R5;
                uint rhs68 = 0;
                uint res68 = lhs68 - rhs68;
                ctx.N = (int)res68 < 0;
                ctx.Z = res68 == 0;
                ctx.C = lhs68 >= rhs68;
                ctx.V = (int)((lhs68 ^ rhs68) & (lhs68 ^ res68)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E48u, true);
                    goto L_02045E48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E40u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F34u);
                ctx.R0 = 0x4591141u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045E47u;
                Recomp.PushActiveCall(0x2045E46u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E46u)) {
                    return;
                }
        L_02045E46:; //  addr: 02045E46
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E40u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D9Au, true);
                goto L_02045D9A;
        L_02045E48:; //  addr: 02045E48
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E40u, 4, true);
                ctx.R0 = Memory.Read8(ctx.R7);
                ctx.R6 = 1;
                uint lhs69 = ctx.R0;
                uint rhs69 = 1;
                uint res69 = lhs69 - rhs69;
                ctx.N = (int)res69 < 0;
                ctx.Z = res69 == 0;
                ctx.C = lhs69 >= rhs69;
                ctx.V = (int)((lhs69 ^ rhs69) & (lhs69 ^ res69)) < 0;
                // A byte at R13+0x10 of 1 or less (unsigned) goes to E6A with R6 = 1. Larger
                // values first call FUN_020405C0 to obtain R6.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045E6Au, true);
                    goto L_02045E6A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E40u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F38u);
                ctx.R0 = 0x9D5040FBu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045E57u;
                Recomp.PushActiveCall(0x2045E56u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E56u)) {
                    return;
                }
        L_02045E56:; //  addr: 02045E56
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E40u, 5, true) + CPUTiming.FetchCycles(0x2045E60u, 2, true);
                // [R13] = R5 sits at the stack pointer during FUN_020405C0. The registers are R0 =
                // the word at R13+0x28, R1 = 4, R2 = the signed byte at R13+0x10, and R3 = 0.
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R3 = 0;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R3);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                uint val70 = 4;
                ctx.N = (int)val70 < 0;
                ctx.Z = val70 == 0;
                ctx.R1 = val70;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20405C0u, true);
                ctx.R14 = 0x2045E65u;
                Recomp.PushActiveCall(0x2045E64u);
                Funcs.FUN_020405C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E64u)) {
                    return;
                }
        L_02045E64:; //  addr: 02045E64
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E60u, 3, true);
                ctx.R6 = ctx.R0;
                uint lhs71 = ctx.R6;
                uint rhs71 = 0;
                uint res71 = lhs71 - rhs71;
                ctx.N = (int)res71 < 0;
                ctx.Z = res71 == 0;
                ctx.C = lhs71 >= rhs71;
                ctx.V = (int)((lhs71 ^ rhs71) & (lhs71 ^ res71)) < 0;
                // A result <= 0, signed, goes through F6A to D92. A positive result replaces R6
                // and continues at E6A.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F6Au, true);
                    goto L_02045F6A;
                }
        L_02045E6A:; //  addr: 02045E6A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E60u, 5, true);
                // R7 = R13+0x40 is a buffer passed to FUN_0203C8C0 with the word at R13+0x28, then
                // to FUN_020750A0.
                ctx.R7 = ctx.R13 + 64; // ADD R7 R13 #0x40
                ctx.R1 = Loads.Word(ctx.R13 + 40); // LDR R1 [R13+0x28]
                uint lhs72 = ctx.R7;
                uint rhs72 = 0;
                uint res72 = lhs72 + rhs72;
                ctx.N = (int)res72 < 0;
                ctx.Z = res72 == 0;
                ctx.C = res72 < lhs72;
                ctx.V = (int)((lhs72 ^ res72) & (rhs72 ^ res72)) < 0;
                ctx.R0 = res72; // ADDS R0 R7 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
                ctx.R14 = 0x2045E75u;
                Recomp.PushActiveCall(0x2045E74u);
                Funcs.FUN_0203C8C0(ctx); // BL 0x203c8c0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E74u)) {
                    return;
                }
        L_02045E74:; //  addr: 02045E74
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E60u, 3, true);
                uint lhs73 = ctx.R7;
                uint rhs73 = 0;
                uint res73 = lhs73 + rhs73;
                ctx.N = (int)res73 < 0;
                ctx.Z = res73 == 0;
                ctx.C = res73 < lhs73;
                ctx.V = (int)((lhs73 ^ res73) & (rhs73 ^ res73)) < 0;
                ctx.R0 = res73; // ADDS R0 R7 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
                ctx.R14 = 0x2045E7Bu;
                Recomp.PushActiveCall(0x2045E7Au);
                Funcs.FUN_020750A0(ctx); // BL 0x20750a0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E7Au)) {
                    return;
                }
        L_02045E7A:; //  addr: 02045E7A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E60u, 3, true) + CPUTiming.FetchCycles(0x2045E80u, 1, true);
                uint lhs74 = ctx.R0;
                uint rhs74 = 0;
                uint res74 = lhs74 + rhs74;
                ctx.C = res74 < lhs74;
                ctx.V = (int)((lhs74 ^ res74) & (rhs74 ^ res74)) < 0;
                ctx.R1 = res74; // ADDS R1 R0 #0x0
                uint val75 = 10;
                ctx.N = (int)val75 < 0;
                ctx.Z = val75 == 0;
                ctx.R0 = val75;
                // FUN_02025A28 receives R0 = 10 and R1 = the FUN_020750A0 result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
                ctx.R14 = 0x2045E83u;
                Recomp.PushActiveCall(0x2045E82u);
                Funcs.FUN_02025A28(ctx); // BL 0x2025a28
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E82u)) {
                    return;
                }
        L_02045E82:; //  addr: 02045E82
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E80u, 4, true);
                // FUN_02025A68 receives R0 = 0 and R1 = R6, which is 1 or the positive
                // FUN_020405C0 result.
                ctx.R0 = 0u; // MOV R0 #0x0
                uint lhs76 = ctx.R6;
                uint rhs76 = 0;
                uint res76 = lhs76 + rhs76;
                ctx.N = (int)res76 < 0;
                ctx.Z = res76 == 0;
                ctx.C = res76 < lhs76;
                ctx.V = (int)((lhs76 ^ res76) & (rhs76 ^ res76)) < 0;
                ctx.R1 = res76; // ADDS R1 R6 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
                ctx.R14 = 0x2045E8Bu;
                Recomp.PushActiveCall(0x2045E8Au);
                Funcs.FUN_02025A68(ctx); // BL 0x2025a68
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E8Au)) {
                    return;
                }
        L_02045E8A:; //  addr: 02045E8A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E80u, 6, true);
                // R7 = R5 × R6; for example, R5 = 3 and R6 = 4 give 12. It goes with R0 = 12 to
                // FUN_02025A68 and is kept for FUN_02075840 at 0x2045F48.
                ctx.R7 = ctx.R5; // MOV R7 R5
                uint product77 = ctx.R6 * ctx.R7;
                ctx.R7 = product77;
                ctx.R0 = 0xCu; // MOV R0 #0xC
                uint lhs78 = ctx.R7;
                uint rhs78 = 0;
                uint res78 = lhs78 + rhs78;
                ctx.N = (int)res78 < 0;
                ctx.Z = res78 == 0;
                ctx.C = res78 < lhs78;
                ctx.V = (int)((lhs78 ^ res78) & (rhs78 ^ res78)) < 0;
                ctx.R1 = res78; // ADDS R1 R7 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
                ctx.R14 = 0x2045E97u;
                Recomp.PushActiveCall(0x2045E96u);
                Funcs.FUN_02025A68(ctx); // BL 0x2025a68
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045E96u)) {
                    return;
                }
        L_02045E96:; //  addr: 02045E96
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045E80u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045F3Cu);
                // R0 = 0xEA57706D is for FUN_0203C160 at F40, which the flow reaches directly from
                // here.
                ctx.R0 = 0xEA57706Du;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F40u, true);
        L_02045F40:; //  addr: 02045F40
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045F45u;
                Recomp.PushActiveCall(0x2045F44u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F44u)) {
                    return;
                }
        L_02045F44:; //  addr: 02045F44
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045F49u;
                Recomp.PushActiveCall(0x2045F48u);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F48u)) {
                    return;
                }
        L_02045F48:; //  addr: 02045F48
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 2, true);
                uint lhs79 = ctx.R0;
                uint rhs79 = 2;
                uint res79 = lhs79 - rhs79;
                ctx.N = (int)res79 < 0;
                ctx.Z = res79 == 0;
                ctx.C = lhs79 >= rhs79;
                ctx.V = (int)((lhs79 ^ rhs79) & (lhs79 ^ res79)) < 0;
                // If FUN_0203C2F8 returns 2, the flow ends through F6A and D92. Otherwise
                // FUN_02075840(R7) and FUN_02075C50 run before a second check.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F6Au, true);
                    goto L_02045F6A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 3, true);
                uint lhs80 = ctx.R7;
                uint rhs80 = 0;
                uint res80 = lhs80 + rhs80;
                ctx.N = (int)res80 < 0;
                ctx.Z = res80 == 0;
                ctx.C = res80 < lhs80;
                ctx.V = (int)((lhs80 ^ res80) & (rhs80 ^ res80)) < 0;
                ctx.R0 = res80;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
                ctx.R14 = 0x2045F53u;
                Recomp.PushActiveCall(0x2045F52u);
                Funcs.FUN_02075840(ctx); // BL 0x2075840
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F52u)) {
                    return;
                }
        L_02045F52:; //  addr: 02045F52
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 4, true);
                // FUN_02075C50 receives the word at R13+0x28 and R6.
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                uint lhs81 = ctx.R6;
                uint rhs81 = 0;
                uint res81 = lhs81 + rhs81;
                ctx.N = (int)res81 < 0;
                ctx.Z = res81 == 0;
                ctx.C = res81 < lhs81;
                ctx.V = (int)((lhs81 ^ res81) & (rhs81 ^ res81)) < 0;
                ctx.R1 = res81;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075C50u, true);
                ctx.R14 = 0x2045F5Bu;
                Recomp.PushActiveCall(0x2045F5Au);
                Funcs.FUN_02075C50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F5Au)) {
                    return;
                }
        L_02045F5A:; //  addr: 02045F5A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F40u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046074u);
                ctx.R0 = 0x7AE86DFCu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045F61u;
                Recomp.PushActiveCall(0x2045F60u);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F60u)) {
                    return;
                }
        L_02045F60:; //  addr: 02045F60
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045F65u;
                Recomp.PushActiveCall(0x2045F64u);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F64u)) {
                    return;
                }
        L_02045F64:; //  addr: 02045F64
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 2, true);
                uint lhs82 = ctx.R0;
                uint rhs82 = 2;
                uint res82 = lhs82 - rhs82;
                ctx.N = (int)res82 < 0;
                ctx.Z = res82 == 0;
                ctx.C = lhs82 >= rhs82;
                ctx.V = (int)((lhs82 ^ rhs82) & (lhs82 ^ res82)) < 0;
                // A second result of 2 ends through F6A. Any other value restarts the D9A handler
                // from its start.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F6Au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D9Au, true);
                    goto L_02045D9A;
                }
        L_02045F6A:; //  addr: 02045F6A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 1, true);
                // F6A jumps on to D92 and is the common landing point for the D9A handler's exits.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2045D92u, true);
                goto L_02045D92;
        L_02045F6C:; //  addr: 02045F6C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 4, true);
                // This is the F6C handler. A zero byte at R13+0x15 goes straight to the 2046034
                // tail. A nonzero byte runs FUN_0203C160(0x2F744282) and FUN_0203C2F8.
                ctx.R0 = ctx.R13 + 16; // ADD R0 R13 #0x10
                ctx.R0 = Memory.Read8(ctx.R0 + 5); // LDRB R0 [R0+0x5]
                uint lhs83 = ctx.R0;
                uint rhs83 = 0;
                uint res83 = lhs83 - rhs83;
                ctx.N = (int)res83 < 0;
                ctx.Z = res83 == 0;
                ctx.C = lhs83 >= rhs83;
                ctx.V = (int)((lhs83 ^ rhs83) & (lhs83 ^ res83)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2046034u, true);
                    goto L_02046034;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046078u);
                ctx.R0 = 0x2F744282u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
                ctx.R14 = 0x2045F7Bu;
                Recomp.PushActiveCall(0x2045F7Au);
                Funcs.FUN_0203C160(ctx); // BL 0x203c160
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F7Au)) {
                    return;
                }
        L_02045F7A:; //  addr: 02045F7A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
                ctx.R14 = 0x2045F7Fu;
                Recomp.PushActiveCall(0x2045F7Eu);
                Funcs.FUN_0203C2F8(ctx); // BL 0x203c2f8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F7Eu)) {
                    return;
                }
        L_02045F7E:; //  addr: 02045F7E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F60u, 1, true) + CPUTiming.FetchCycles(0x2045F80u, 1, true);
                uint lhs84 = ctx.R0;
                uint rhs84 = 2;
                uint res84 = lhs84 - rhs84;
                ctx.N = (int)res84 < 0;
                ctx.Z = res84 == 0;
                ctx.C = lhs84 >= rhs84;
                ctx.V = (int)((lhs84 ^ rhs84) & (lhs84 ^ res84)) < 0;
                // A FUN_0203C2F8 result of 2 goes to FA2, where R0 = 0xB67D1338 leads to 2046022.
                // Other results continue at F84.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045F84u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F80u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045FA2u, true);
                    goto L_02045FA2;
                }
        L_02045F84:; //  addr: 02045F84
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F80u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204607Cu);
                ctx.R0 = 0xC17A23AEu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045F8Bu;
                Recomp.PushActiveCall(0x2045F8Au);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F8Au)) {
                    return;
                }
        L_02045F8A:; //  addr: 02045F8A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F80u, 9, true);
                // R6 = ~0 = 0xFFFFFFFF. FUN_02040878 receives (−1, −1, 0, 0), and R7 = 0 is kept
                // as the R2 later passed to FUN_020C9ED4.
                ctx.R6 = 0;
                ctx.R6 = ~ctx.R6;
                ctx.R0 = ctx.R6;
                uint lhs85 = ctx.R6;
                uint rhs85 = 0;
                uint res85 = lhs85 + rhs85;
                ctx.C = res85 < lhs85;
                ctx.V = (int)((lhs85 ^ res85) & (rhs85 ^ res85)) < 0;
                ctx.R1 = res85;
                ctx.R2 = 0;
                ctx.R3 = 0;
                uint val86 = 0;
                ctx.N = (int)val86 < 0;
                ctx.Z = val86 == 0;
                ctx.R7 = val86;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2040878u, true);
                ctx.R14 = 0x2045F9Du;
                Recomp.PushActiveCall(0x2045F9Cu);
                Funcs.FUN_02040878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045F9Cu)) {
                    return;
                }
        L_02045F9C:; //  addr: 02045F9C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045F80u, 2, true) + CPUTiming.FetchCycles(0x2045FA0u, 1, true);
                ctx.R4 = ctx.R0;
                uint lhs87 = ctx.R4;
                uint rhs87 = ctx.R6;
                uint res87 = lhs87 - rhs87;
                ctx.N = (int)res87 < 0;
                ctx.Z = res87 == 0;
                ctx.C = lhs87 >= rhs87;
                ctx.V = (int)((lhs87 ^ rhs87) & (lhs87 ^ res87)) < 0;
                // A result equal to −1 goes to FA2. Any other result, kept in R4, continues at
                // FA6.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045FA6u, true);
                    goto L_02045FA6;
                }
        L_02045FA2:; //  addr: 02045FA2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046080u);
                ctx.R0 = 0xB67D1338u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046022u, true);
                goto L_02046022;
        L_02045FA6:; //  addr: 02045FA6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 4, true);
                // FUN_02025A68 receives R0 = 12 and R1 = R4.
                ctx.R0 = 12;
                uint lhs88 = ctx.R4;
                uint rhs88 = 0;
                uint res88 = lhs88 + rhs88;
                ctx.N = (int)res88 < 0;
                ctx.Z = res88 == 0;
                ctx.C = res88 < lhs88;
                ctx.V = (int)((lhs88 ^ res88) & (rhs88 ^ res88)) < 0;
                ctx.R1 = res88;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
                ctx.R14 = 0x2045FAFu;
                Recomp.PushActiveCall(0x2045FAEu);
                Funcs.FUN_02025A68(ctx); // BL 0x2025a68
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FAEu)) {
                    return;
                }
        L_02045FAE:; //  addr: 02045FAE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 4, true);
                // R6 = 1 is later stored at 0x20FCDEE and passed as R0 to FUN_020C9ED4. R0 = 1
                // goes to FUN_0205C264.
                ctx.R0 = 1;
                uint val89 = 1;
                ctx.N = (int)val89 < 0;
                ctx.Z = val89 == 0;
                ctx.R6 = val89;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
                ctx.R14 = 0x2045FB7u;
                Recomp.PushActiveCall(0x2045FB6u);
                Funcs.FUN_0205C264(ctx); // BL 0x205c264
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FB6u)) {
                    return;
                }
        L_02045FB6:; //  addr: 02045FB6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 2, true);
                uint lhs90 = ctx.R4;
                uint rhs90 = 0x64;
                uint res90 = lhs90 - rhs90;
                ctx.N = (int)res90 < 0;
                ctx.Z = res90 == 0;
                ctx.C = lhs90 >= rhs90;
                ctx.V = (int)((lhs90 ^ rhs90) & (lhs90 ^ res90)) < 0;
                // R4 > 100, signed, continues at FBE. Otherwise R0 = 0x51C53E3F and the flow goes
                // to 2046022. For example, R4 = 100 takes 2046022, while 101 continues.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045FBEu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046084u);
                    ctx.R0 = 0x51C53E3Fu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2046022u, true);
                    goto L_02046022;
                }
        L_02045FBE:; //  addr: 02045FBE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FA0u, 1, true) + CPUTiming.FetchCycles(0x2045FC0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046088u);
                ctx.R0 = 0x26C20EA9u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045FC5u;
                Recomp.PushActiveCall(0x2045FC4u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FC4u)) {
                    return;
                }
        L_02045FC4:; //  addr: 02045FC4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075834u, true);
                ctx.R14 = 0x2045FC9u;
                Recomp.PushActiveCall(0x2045FC8u);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FC8u)) {
                    return;
                }
        L_02045FC8:; //  addr: 02045FC8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FC0u, 2, true);
                uint lhs91 = ctx.R0;
                uint rhs91 = ctx.R4;
                uint res91 = lhs91 - rhs91;
                ctx.N = (int)res91 < 0;
                ctx.Z = res91 == 0;
                ctx.C = lhs91 >= rhs91;
                ctx.V = (int)((lhs91 ^ rhs91) & (lhs91 ^ res91)) < 0;
                // A FUN_02075834 result below R4 (unsigned) goes to 2046020 with R0 = 0x7433E5CE.
                // Otherwise R0 = −R4 goes to FUN_02075840 after 1 is stored at 0x20FCDEE.
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2046020u, true);
                    goto L_02046020;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FC0u, 4, true);
                uint rhs92 = ctx.R4;
                uint lhs92 = 0;
                uint res92 = lhs92 - rhs92;
                ctx.N = (int)res92 < 0;
                ctx.Z = res92 == 0;
                ctx.C = lhs92 >= rhs92;
                ctx.V = (int)((lhs92 ^ rhs92) & (lhs92 ^ res92)) < 0;
                ctx.R0 = res92;
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
                ctx.R14 = 0x2045FD5u;
                Recomp.PushActiveCall(0x2045FD4u);
                Funcs.FUN_02075840(ctx); // BL 0x2075840
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FD4u)) {
                    return;
                }
        L_02045FD4:; //  addr: 02045FD4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FC0u, 4, true);
                ctx.R1 = 0xFAu;
                // R1 = 0xFA << 2 = 1000. R4 >= 1000, signed, first calls FUN_020C9ED4; smaller
                // values skip to FE6.
                ctx.R1 = ctx.R1 << 2;
                uint lhs93 = ctx.R4;
                uint rhs93 = ctx.R1;
                uint res93 = lhs93 - rhs93;
                ctx.N = (int)res93 < 0;
                ctx.V = (int)((lhs93 ^ rhs93) & (lhs93 ^ res93)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045FE6u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FC0u, 2, true) + CPUTiming.FetchCycles(0x2045FE0u, 3, true);
                    ctx.R0 = ctx.R6;
                    // R1 = 1000 − 13 = 987. FUN_020C9ED4 receives (1, 987, 0) using R6 and R7 from
                    // above.
                    ctx.R1 = ctx.R1 - 13;
                    uint lhs94 = ctx.R7;
                    uint rhs94 = 0;
                    uint res94 = lhs94 + rhs94;
                    ctx.N = (int)res94 < 0;
                    ctx.Z = res94 == 0;
                    ctx.C = res94 < lhs94;
                    ctx.V = (int)((lhs94 ^ res94) & (rhs94 ^ res94)) < 0;
                    ctx.R2 = res94;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9ED4u, true);
                    ctx.R14 = 0x2045FE7u;
                    Recomp.PushActiveCall(0x2045FE6u);
                    Funcs.FUN_020C9ED4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FE6u)) {
                        return;
                    }
                }
        L_02045FE6:; //  addr: 02045FE6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FE0u, 4, true);
                ctx.R0 = 0x7Du;
                // R0 = 0x7D << 2 = 500. R4 <= 500 leads to FUN_0203C0D8(0x334D558) and R0 = 1. A
                // larger R4 leads to FUN_0203C0D8(0x9A3D84E2) and R0 = 2. Overall, 101–500 gives
                // 1, and 501 or more gives 2.
                ctx.R0 = ctx.R0 << 2;
                uint lhs95 = ctx.R4;
                uint rhs95 = ctx.R0;
                uint res95 = lhs95 - rhs95;
                ctx.N = (int)res95 < 0;
                ctx.Z = res95 == 0;
                ctx.C = lhs95 >= rhs95;
                ctx.V = (int)((lhs95 ^ rhs95) & (lhs95 ^ res95)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2045FF8u, true);
                    goto L_02045FF8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FE0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204608Cu);
                ctx.R0 = 0x9A3D84E2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045FF5u;
                Recomp.PushActiveCall(0x2045FF4u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FF4u)) {
                    return;
                }
        L_02045FF4:; //  addr: 02045FF4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FE0u, 2, true);
                // R0 = 2 is the selector for the larger-R4 case and goes to FUN_020C9F60 at
                // 2046000.
                ctx.R0 = 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046000u, true);
                goto L_02046000;
        L_02045FF8:; //  addr: 02045FF8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FE0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046090u);
                ctx.R0 = 0x334D558u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2045FFFu;
                Recomp.PushActiveCall(0x2045FFEu);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045FFEu)) {
                    return;
                }
        L_02045FFE:; //  addr: 02045FFE
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2045FE0u, 1, true);
                // R0 = 1 is the selector for R4 from 101 to 500.
                ctx.R0 = 1;
        L_02046000:; //  addr: 02046000
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046000u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046094u);
                // FUN_020C9F60 receives (1 or 2, 0x31E, 0).
                ctx.R1 = 0x31Eu;
                uint val96 = 0;
                ctx.N = (int)val96 < 0;
                ctx.Z = val96 == 0;
                ctx.R2 = val96;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
                ctx.R14 = 0x2046009u;
                Recomp.PushActiveCall(0x2046008u);
                Funcs.FUN_020C9F60(ctx); // BL 0x20c9f60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046008u)) {
                    return;
                }
        L_02046008:; //  addr: 02046008
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046000u, 4, true);
                uint lhs97 = ctx.R4;
                uint rhs97 = 0;
                uint res97 = lhs97 + rhs97;
                ctx.C = res97 < lhs97;
                ctx.V = (int)((lhs97 ^ res97) & (rhs97 ^ res97)) < 0;
                ctx.R0 = res97; // ADDS R0 R4 #0x0
                uint val98 = 0x64u;
                ctx.N = (int)val98 < 0;
                ctx.Z = val98 == 0;
                ctx.R1 = val98; // MOV R1 #0x64
                // This call is charged with JumpCycles(..., false), while every other call in this
                // method passes true. FUN_020185E8 receives R4 and 100.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
                ctx.R14 = 0x2046011u;
                Recomp.PushActiveCall(0x2046010u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046010u)) {
                    return;
                }
        L_02046010:; //  addr: 02046010
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046000u, 3, true);
                uint lhs99 = ctx.R0;
                uint rhs99 = 1;
                uint res99 = lhs99 + rhs99;
                ctx.N = (int)res99 < 0;
                ctx.Z = res99 == 0;
                ctx.C = res99 < lhs99;
                ctx.V = (int)((lhs99 ^ res99) & (rhs99 ^ res99)) < 0;
                // R0 + 1 from FUN_020185E8 goes to FUN_0203D24C. For example, a result of 3 passes
                // 4.
                ctx.R0 = res99; // ADDS R0 R0 #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203D24Cu, true);
                ctx.R14 = 0x2046017u;
                Recomp.PushActiveCall(0x2046016u);
                Funcs.FUN_0203D24C(ctx); // BL 0x203d24c
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046016u)) {
                    return;
                }
        L_02046016:; //  addr: 02046016
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046000u, 3, true);
                uint val100 = 0;
                ctx.N = (int)val100 < 0;
                ctx.Z = val100 == 0;
                ctx.R0 = val100; // MOVS R0 #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
                ctx.R14 = 0x204601Du;
                Recomp.PushActiveCall(0x204601Cu);
                Funcs.FUN_0205C264(ctx); // BL 0x205c264
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204601Cu)) {
                    return;
                }
        L_0204601C:; //  addr: 0204601C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046000u, 2, true);
                // R4 = 1 before the tail, so FUN_020A4490 receives R1 = 1 on this path.
                ctx.R4 = 0x1u; // MOV R4 #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046056u, true);
                goto L_02046056;
        L_02046020:; //  addr: 02046020
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2046098u);
                // 2046020 is reached when FUN_02075834's result is below R4. It loads 0x7433E5CE
                // and joins 2046022.
                ctx.R0 = 0x7433E5CEu;
        L_02046022:; //  addr: 02046022
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 2, true);
                // 2046022 calls FUN_0203C0D8 with the R0 chosen by the path that arrived:
                // 0xB67D1338, 0x51C53E3F or 0x7433E5CE.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2046027u;
                Recomp.PushActiveCall(0x2046026u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046026u)) {
                    return;
                }
        L_02046026:; //  addr: 02046026
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 5, true);
                uint val101 = 1;
                ctx.N = (int)val101 < 0;
                ctx.Z = val101 == 0;
                ctx.R0 = val101;
                // The flow stores 1 at 0x20FCDEE, calls FUN_0203C0D8 with 0xED3AB474, and then
                // sets R4 = 0 so FUN_020A4490 receives R1 = 0.
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204609Cu);
                ctx.R0 = 0xED3AB474u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x2046031u;
                Recomp.PushActiveCall(0x2046030u);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046030u)) {
                    return;
                }
        L_02046030:; //  addr: 02046030
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 2, true);
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046056u, true);
                goto L_02046056;
        L_02046034:; //  addr: 02046034
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 5, true);
                // The 2046034 tail is reached when FUN_02045898 returns above 3 and when the F6C
                // byte is zero. It sets R4 = 1, stores it at 0x20FCDEE and calls FUN_0203C0D8 with
                // 0xA80BE660.
                Recomp.NoteBlock(ctx, 0x2046034u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2046034u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20460A0u);
                ctx.R0 = 0xA80BE660u;
                uint val102 = 1;
                ctx.N = (int)val102 < 0;
                ctx.Z = val102 == 0;
                ctx.R4 = val102;
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
                ctx.R14 = 0x204603Fu;
                Recomp.PushActiveCall(0x204603Eu);
                Funcs.FUN_0203C0D8(ctx); // BL 0x203c0d8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204603Eu)) {
                    return;
                }
        L_0204603E:; //  addr: 0204603E
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046020u, 1, true) + CPUTiming.FetchCycles(0x2046040u, 2, true);
                uint val103 = 0;
                ctx.N = (int)val103 < 0;
                ctx.Z = val103 == 0;
                ctx.R0 = val103;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
                ctx.R14 = 0x2046045u;
                Recomp.PushActiveCall(0x2046044u);
                Funcs.FUN_0205C7B4(ctx); // BL 0x205c7b4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046044u)) {
                    return;
                }
        L_02046044:; //  addr: 02046044
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 3, true);
                uint val104 = 0;
                ctx.N = (int)val104 < 0;
                ctx.Z = val104 == 0;
                ctx.R0 = val104;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
                ctx.R14 = 0x204604Bu;
                Recomp.PushActiveCall(0x204604Au);
                Funcs.FUN_0205C264(ctx); // BL 0x205c264
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204604Au)) {
                    return;
                }
        L_0204604A:; //  addr: 0204604A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 4, true);
                // R13+0x34 holds the R4 stored at 0x2045B66, the entry R0. FUN_020A4490 receives
                // it with R1 = 0, and the flow skips the R4 = 1 step of the other tail.
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                uint val105 = 0;
                ctx.N = (int)val105 < 0;
                ctx.Z = val105 == 0;
                ctx.R1 = val105;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490u, true);
                ctx.R14 = 0x2046053u;
                Recomp.PushActiveCall(0x2046052u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046052u)) {
                    return;
                }
        L_02046052:; //  addr: 02046052
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204606Cu, true);
                goto L_0204606C;
        L_02046054:; //  addr: 02046054
                // 2046054 is only a hop to 2046034, taken from 0x2045BCA when R0 is above 3.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2046034u, true);
                goto L_02046034;
        // The 2046056 tail gives FUN_020A4490 R1 = R4. That is 1 from 0x204601C, 0 from 0x2046030,
        // and on the other paths the 0 set at 0x2045B7C, since this method writes R4 nowhere else
        // along them.
        L_02046056:; //  addr: 02046056
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 3, true);
                uint val106 = 0;
                ctx.N = (int)val106 < 0;
                ctx.Z = val106 == 0;
                ctx.R0 = val106;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
                ctx.R14 = 0x204605Du;
                Recomp.PushActiveCall(0x204605Cu);
                Funcs.FUN_0205C7B4(ctx); // BL 0x205c7b4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204605Cu)) {
                    return;
                }
        L_0204605C:; //  addr: 0204605C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046040u, 2, true) + CPUTiming.FetchCycles(0x2046060u, 1, true);
                uint val107 = 0;
                ctx.N = (int)val107 < 0;
                ctx.Z = val107 == 0;
                ctx.R0 = val107;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
                ctx.R14 = 0x2046063u;
                Recomp.PushActiveCall(0x2046062u);
                Funcs.FUN_0205C264(ctx); // BL 0x205c264
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046062u)) {
                    return;
                }
        L_02046062:; //  addr: 02046062
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046060u, 4, true);
                // R0 = the entry R0 from R13+0x34, the same first value the 2046034 tail passes.
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                uint lhs108 = ctx.R4;
                uint rhs108 = 0;
                uint res108 = lhs108 + rhs108;
                ctx.N = (int)res108 < 0;
                ctx.Z = res108 == 0;
                ctx.C = res108 < lhs108;
                ctx.V = (int)((lhs108 ^ res108) & (rhs108 ^ res108)) < 0;
                ctx.R1 = res108;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490u, true);
                ctx.R14 = 0x204606Bu;
                Recomp.PushActiveCall(0x204606Au);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204606Au)) {
                    return;
                }
        L_0204606A:; //  addr: 0204606A
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2046060u, 1, true);
                // R4 = 1 after the last call, so this tail always reaches the epilogue with R4 =
                // 1.
                ctx.R4 = 1;
        L_0204606C:; //  addr: 0204606C
                // The epilogue charges one extra cycle on top of the fetch of its three
                // instructions.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2046060u, 3, true);
                uint lhs109 = ctx.R4;
                uint rhs109 = 0;
                uint res109 = lhs109 + rhs109;
                ctx.N = (int)res109 < 0;
                ctx.Z = res109 == 0;
                ctx.C = res109 < lhs109;
                ctx.V = (int)((lhs109 ^ res109) & (rhs109 ^ res109)) < 0;
                // R0 = R4 is the value left for the caller. Both tails set R4 to 1 in this method
                // before reaching here.
                ctx.R0 = res109;
                // Adding 0x50 releases the locals, so popBase is the entry R13 − 0x18 where the
                // six words were saved.
                ctx.R13 = ctx.R13 + 0x50;
                uint popBase = ctx.R13;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                ctx.R6 = Memory.Read32(popBase + 12);
                ctx.R7 = Memory.Read32(popBase + 16);
                // popTarget is the R14 saved at entry, or whatever a callee left in that stack
                // slot.
                uint popTarget = Memory.Read32(popBase + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                // R13 returns exactly to its entry value: entry − 0x18 − 0x50 + 0x50 + 24.
                ctx.R13 = popBase + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                // The normal case is a popped address, minus bit 0, that matches returnAddress.
                // That skips the dispatch and goes to L_Return.
                if ((popTarget & ~1u) == returnAddress) {
                    goto L_Return;
                }
                uint popAddress = popTarget & ~1u;
                // A popped address naming one of this method's labels continues there, re-running
                // that block with the registers just restored.
                switch (popAddress) {
                    case 0x2045BBAu: goto L_02045BBA;
                    case 0x2045BC6u: goto L_02045BC6;
                    case 0x2045BD0u: goto L_02045BD0;
                    case 0x2045BE4u: goto L_02045BE4;
                    case 0x2045C04u: goto L_02045C04;
                    case 0x2045C08u: goto L_02045C08;
                    case 0x2045C0Au: goto L_02045C0A;
                    case 0x2045C0Cu: goto L_02045C0C;
                    case 0x2045C3Eu: goto L_02045C3E;
                    case 0x2045C4Eu: goto L_02045C4E;
                    case 0x2045C6Au: goto L_02045C6A;
                    case 0x2045C86u: goto L_02045C86;
                    case 0x2045C90u: goto L_02045C90;
                    case 0x2045C92u: goto L_02045C92;
                    case 0x2045CACu: goto L_02045CAC;
                    case 0x2045CDEu: goto L_02045CDE;
                    case 0x2045CE2u: goto L_02045CE2;
                    case 0x2045D02u: goto L_02045D02;
                    case 0x2045D30u: goto L_02045D30;
                    case 0x2045D3Au: goto L_02045D3A;
                    case 0x2045D92u: goto L_02045D92;
                    case 0x2045D94u: goto L_02045D94;
                    case 0x2045D9Au: goto L_02045D9A;
                    case 0x2045DC6u: goto L_02045DC6;
                    case 0x2045DD8u: goto L_02045DD8;
                    case 0x2045DDAu: goto L_02045DDA;
                    case 0x2045DEEu: goto L_02045DEE;
                    case 0x2045DFAu: goto L_02045DFA;
                    case 0x2045E14u: goto L_02045E14;
                    case 0x2045E22u: goto L_02045E22;
                    case 0x2045E24u: goto L_02045E24;
                    case 0x2045E32u: goto L_02045E32;
                    case 0x2045E3Au: goto L_02045E3A;
                    case 0x2045E48u: goto L_02045E48;
                    case 0x2045E6Au: goto L_02045E6A;
                    case 0x2045F40u: goto L_02045F40;
                    case 0x2045F6Au: goto L_02045F6A;
                    case 0x2045F6Cu: goto L_02045F6C;
                    case 0x2045F84u: goto L_02045F84;
                    case 0x2045FA2u: goto L_02045FA2;
                    case 0x2045FA6u: goto L_02045FA6;
                    case 0x2045FBEu: goto L_02045FBE;
                    case 0x2045FE6u: goto L_02045FE6;
                    case 0x2045FF8u: goto L_02045FF8;
                    case 0x2046000u: goto L_02046000;
                    case 0x2046020u: goto L_02046020;
                    case 0x2046022u: goto L_02046022;
                    case 0x2046034u: goto L_02046034;
                    case 0x2046054u: goto L_02046054;
                    case 0x2046056u: goto L_02046056;
                    case 0x204606Cu: goto L_0204606C;
                }
                // An address inside this method's range [0x2045B5E, 0x20460A4) that is not a
                // listed label throws JumpError, tagged 0x2046070.
                if (popAddress >= 0x2045B5Eu && popAddress < 0x20460A4u) {
                    throw Recomp.JumpError("FUN_02045B5C", 0x2046070u, popTarget);
                }
                // R14 is read before IndirectJump runs. TailJump then receives it together with
                // returnAddress.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget);
                Recomp.TailJump(ctx, link, returnAddress);
        L_Return:;
                // CPSR bit 5 is set from bit 0 of popTarget; the other bits are kept, with 0xFF
                // passed to WriteCPSR. For example, popTarget 0x02001235 sets bit 5, and
                // 0x02001234 clears it. This line also runs after TailJump.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
