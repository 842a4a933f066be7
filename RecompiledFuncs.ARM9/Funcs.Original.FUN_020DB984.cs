/*
 * Runs one ARM9 routine on the CPU state in ctx. It saves R4–R6 and the link register, loads a
 * base pointer into R5 from the word at a fixed address plus 4, and then takes one of two paths
 * depending on whether the argument in R0 is zero. With a zero argument it copies blocks inside
 * the R5 structure, stores 1 into it and ends with FUN_020DB294 given R1 = 12. With a nonzero
 * argument it calls FUN_020DB2B8, stops if that returns 0, and otherwise checks halfwords of the
 * record at the argument, ending in FUN_020DB294 with R1 = 14 or in FUN_020DB360. Cycle costs go
 * into Scheduler.Cycles throughout, and each of three epilogues restores the saved registers and
 * then returns or redirects to the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its argument in R0 and its return address in R14. From the load at the start
        /// onward, R5 is the structure base, and most data offsets below are added to it.
        /// </summary>
        public static void FUN_020DB984(RecompContext ctx)
        {
            // Entry is noted before resume handling, so it is recorded on fresh calls and on
            // resumed ones alike.
            Recomp.NoteEntry(34_453_892u);
            // The caller's R14 is kept here because R14 is overwritten before every call below.
            // Clearing bit 0 lets it be compared with popped addresses, for example 0x02001235
            // becomes 0x02001234.
            uint returnAddress = ctx.R14 & ~1u;

            // When a resume is pending, each resume point is tested in order and control jumps to
            // the label after the matching call. Registers then come from ctx as they stand, so
            // the prologue and the argument test are skipped.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34_453_912u)) goto resume_20dbb58;
                if (Recomp.TakePendingResume(34_453_916u)) goto resume_20dbb5c;
                if (Recomp.TakePendingResume(34_453_932u)) goto resume_20dbb6c;
                if (Recomp.TakePendingResume(34_453_950u)) goto resume_20dbb7e;
                if (Recomp.TakePendingResume(34_453_964u)) goto resume_20dbb8c;
                if (Recomp.TakePendingResume(34_453_978u)) goto resume_20dbb9a;
                if (Recomp.TakePendingResume(34_454_002u)) goto resume_20dbbb2;
                if (Recomp.TakePendingResume(34_454_012u)) goto resume_20dbbbc;
                if (Recomp.TakePendingResume(34_454_016u)) goto L_20dbbc0;
                if (Recomp.TakePendingResume(34_454_042u)) goto L_20dbbda;
                if (Recomp.TakePendingResume(34_454_074u)) goto resume_20dbbfa;
                if (Recomp.TakePendingResume(34_454_084u)) goto resume_20dbc04;
                if (Recomp.TakePendingResume(34_454_088u)) goto L_20dbc08;
                if (Recomp.TakePendingResume(34_454_108u)) goto resume_20dbc1c;
            }
            // Instruction fetch costs are charged first. If the cycle count has reached the next
            // scheduled event, the events run before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_888u, 6, true);
            Recomp.NoteBlock(ctx, 34_453_892u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34_453_892u);
            // Pushes R4, R5, R6 and R14 at ascending addresses below SP, matching the order in
            // which the three epilogues read them back.
            uint R19 = ctx.R13;
            uint R20 = R19 - 16u;
            Memory.Write32(R20, ctx.R4);
            Memory.Write32(R20 + 4u, ctx.R5);
            Memory.Write32(R20 + 8u, ctx.R6);
            Memory.Write32(R20 + 12u, ctx.R14);
            // Storing four consecutive words costs less than four separate stores, so the saving
            // is subtracted after the cost was charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R20, 4, true);
            ctx.R13 = R19 - 16u;
            // A further 16 bytes are reserved for locals. [SP] and [SP+4] take stack arguments for
            // later calls, and SP+8 is a 6-byte buffer, giving a 32-byte frame in all.
            ctx.R13 = ctx.R13 - 16;
            uint R21 = ctx.R0;
            // Z is taken from the argument before R0 is reused at the next step, and the branch
            // below still depends on it.
            ctx.Z = R21 == 0;
            ctx.R4 = R21;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_112u);
            // R0 is loaded with a literal-pool constant, and R5 becomes the word 4 bytes past it.
            // R5 stays fixed as the base until the epilogue.
            ctx.R0 = 36_170_068u;
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            // A zero argument skips FUN_020DB2B8 and goes straight to the R4 test, which then
            // picks the zero-argument path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_453_916u, true);
                goto resume_20dbb5c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_888u, 4, true);
            // FUN_020DB2B8 gets R0 = base and R1 = argument. The flags set by adding 0 are
            // overwritten before anyone reads them, and C and V always come out false here.
            ctx.R0 = ctx.R5;
            uint R80 = ctx.R4;
            uint R81 = 0u;
            uint R82 = R80 + R81;
            ctx.N = ((int)R82) < 0;
            ctx.Z = R82 == 0;
            ctx.C = R82 < R80;
            ctx.V = (((R80 ^ R82) & (R81 ^ R82)) >> 31) != 0;
            ctx.R1 = R82;
            Scheduler.Cycles += CPUTiming.JumpCycles(34_452_152u, true);
            // The link value is the resume point plus 1 (…913 for …912). Bit 0 marks the return as
            // Thumb, while the call is logged under the even address.
            ctx.R14 = 34_453_913u;
            Recomp.PushActiveCall(34_453_912u);
            FUN_020DB2B8(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume at this call, the method
            // returns at once and the rest of this path is not run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_453_912u)) return;
        resume_20dbb58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_888u, 2, true);
            // A result of 0 from FUN_020DB2B8 jumps straight to the last epilogue. Any other value
            // falls through with R4 still nonzero, so the next test sends control to L_20dbbc0.
            uint R22 = ctx.R0;
            uint R23 = 0u;
            uint R24 = R22 - R23;
            ctx.N = ((int)R24) < 0;
            ctx.Z = R24 == 0;
            ctx.C = R22 >= R23;
            ctx.V = (((R22 ^ R23) & (R22 ^ R24)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_108u, true);
                goto resume_20dbc1c;
            }
        resume_20dbb5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_888u, 2, true);
            // R4 is tested again, not the earlier Z flag, because a resumed entry arrives here
            // with its registers taken from ctx.
            uint R25 = ctx.R4;
            ctx.Z = R25 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_016u, true);
                goto L_20dbbc0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_920u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_116u);
            // 20780 is kept in R4 as an offset, so later offsets can be derived from it by
            // subtraction.
            ctx.R4 = 20_780u;
            // FUN_01FF9A60 is called with R0 = base+20780, R1 = the SP+8 buffer and R2 = 6.
            ctx.R1 = ctx.R13 + 8;
            uint R26 = ctx.R5;
            uint R27 = ctx.R4;
            uint R28 = R26 + R27;
            ctx.C = R28 < R26;
            ctx.V = (((R26 ^ R28) & (R27 ^ R28)) >> 31) != 0;
            ctx.R0 = R28;
            uint R29 = 6u;
            ctx.N = ((int)R29) < 0;
            ctx.Z = R29 == 0;
            ctx.R2 = R29;
            Scheduler.Cycles += 2;
            ctx.R14 = 34_453_933u;
            Recomp.PushActiveCall(34_453_932u);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_453_932u)) return;
        resume_20dbb6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_920u, 5, true);
            // 20780 − 52 = 20728. The word at base+20728 is a function address, and 0 means there
            // is nothing to call.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 52;
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            uint R30 = ctx.R2;
            ctx.Z = R30 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_453_950u, true);
                goto resume_20dbb7e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_920u, 4, true);
            // 20780 − 12 = 20768, so the indirect call gets R0 = 9 and R1 = base+20768. R4 is
            // reset before it is used again, so this change does not leak.
            ctx.R4 = ctx.R4 - 12;
            ctx.R0 = 9;
            uint R31 = ctx.R5;
            uint R32 = ctx.R4;
            uint R33 = R31 + R32;
            ctx.N = ((int)R33) < 0;
            ctx.Z = R33 == 0;
            ctx.C = R33 < R31;
            ctx.V = (((R31 ^ R33) & (R32 ^ R33)) >> 31) != 0;
            ctx.R1 = R33;
            uint R34 = ctx.R2;
            ctx.R14 = 34_453_951u;
            // The jump cost depends on bit 0 of the target. The callee is then found by address at
            // run time, so any routine known to Recomp can run here.
            Scheduler.Cycles += CPUTiming.JumpCycles(R34, (R34 & 1u) != 0);
            ctx.R14 = 34_453_951u;
            Recomp.LookupFunc(R34).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_453_950u)) return;
        resume_20dbb7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_920u, 1, true) + CPUTiming.FetchCycles(34_453_952u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_120u);
            // New offsets for this part: R4 = 20788 and R6 = 22052. FUN_01FF9A60 gets R0 =
            // base+20788, R1 = base+22052 and R2 = 24.
            ctx.R4 = 20_788u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_124u);
            ctx.R6 = 22_052u;
            ctx.R0 = ctx.R5 + ctx.R4;
            uint R35 = ctx.R5;
            uint R36 = ctx.R6;
            uint R37 = R35 + R36;
            ctx.C = R37 < R35;
            ctx.V = (((R35 ^ R37) & (R36 ^ R37)) >> 31) != 0;
            ctx.R1 = R37;
            uint R38 = 24u;
            ctx.N = ((int)R38) < 0;
            ctx.Z = R38 == 0;
            ctx.R2 = R38;
            Scheduler.Cycles += 2;
            ctx.R14 = 34_453_965u;
            Recomp.PushActiveCall(34_453_964u);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_453_964u)) return;
        resume_20dbb8c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_952u, 7, true);
            // 20788 − 8 = 20780, the same place as the first copy, but with the pointers swapped:
            // R0 = SP+8 buffer and R1 = base+20780, length 6.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 - 8;
            ctx.R0 = ctx.R13 + 8;
            uint R39 = ctx.R5;
            uint R40 = ctx.R1;
            uint R41 = R39 + R40;
            ctx.C = R41 < R39;
            ctx.V = (((R39 ^ R41) & (R40 ^ R41)) >> 31) != 0;
            ctx.R1 = R41;
            uint R42 = 6u;
            ctx.N = ((int)R42) < 0;
            ctx.Z = R42 == 0;
            ctx.R2 = R42;
            Scheduler.Cycles += 2;
            ctx.R14 = 34_453_979u;
            Recomp.PushActiveCall(34_453_978u);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_453_978u)) return;
        resume_20dbb9a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_952u, 3, true) + CPUTiming.FetchCycles(34_453_984u, 9, true);
            // 20788 − 68 = 20720, so 1 is stored at base+20720. R4 becomes 20788 − 20 = 20768 for
            // the next call's R1.
            ctx.R0 = ctx.R4;
            ctx.R4 = ctx.R4 - 20;
            ctx.R3 = 1u;
            ctx.R0 = ctx.R0 - 68;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R3);
            ctx.R0 = 0u;
            // [SP] = 0 is a stack argument for FUN_0200B6EC, alongside R0 = a constant, R1 =
            // base+20768 and R2 = base+22052.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_128u);
            ctx.R0 = 34_453_761u;
            ctx.R1 = ctx.R5 + ctx.R4;
            uint R43 = ctx.R5;
            uint R44 = ctx.R6;
            uint R45 = R43 + R44;
            ctx.N = ((int)R45) < 0;
            ctx.Z = R45 == 0;
            ctx.C = R45 < R43;
            ctx.V = (((R43 ^ R45) & (R44 ^ R45)) >> 31) != 0;
            ctx.R2 = R45;
            Scheduler.Cycles += CPUTiming.JumpCycles(33_601_260u, true);
            ctx.R14 = 34_454_003u;
            Recomp.PushActiveCall(34_454_002u);
            FUN_0200B6EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_454_002u)) return;
        resume_20dbbb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_453_984u, 5, true);
            // The result of FUN_0200B6EC becomes R2 for FUN_020DB294, with R0 = base and R1 = 12.
            ctx.R2 = ctx.R0;
            uint R46 = ctx.R5;
            uint R47 = 0u;
            uint R48 = R46 + R47;
            ctx.C = R48 < R46;
            ctx.V = (((R46 ^ R48) & (R47 ^ R48)) >> 31) != 0;
            ctx.R0 = R48;
            uint R49 = 12u;
            ctx.N = ((int)R49) < 0;
            ctx.Z = R49 == 0;
            ctx.R1 = R49;
            Scheduler.Cycles += CPUTiming.JumpCycles(34_452_116u, true);
            ctx.R14 = 34_454_013u;
            Recomp.PushActiveCall(34_454_012u);
            FUN_020DB294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_454_012u)) return;
        resume_20dbbbc:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_453_984u, 2, true);
            // Epilogue: the 16 local bytes are dropped, then R4–R6 and the saved R14 are read back
            // and SP returns to its value at entry.
            ctx.R13 = ctx.R13 + 16;
            uint R50 = ctx.R13;
            uint R51 = R50;
            ctx.R4 = Memory.Read32(R51);
            ctx.R5 = Memory.Read32(R51 + 4u);
            ctx.R6 = Memory.Read32(R51 + 8u);
            uint R52 = Memory.Read32(R51 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R51, 4, false);
            ctx.R13 = R50 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(R52, (R52 & 1u) != 0);
            // A popped address equal to the one captured at entry is the usual case and ends the
            // method.
            if ((R52 & ~1u) == returnAddress)
            {
                // Normal return: CPSR bit 5, the T bit, is set from bit 0 of the return address, so
                // execution continues in the matching instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R52 & 1u) << 5), 0xFF);
                return;
            }
            // If the popped address is one of this method's own labels, execution continues there
            // instead of returning.
            switch (R52 & ~1u)
            {
                case 34_454_016u:
                    goto L_20dbbc0;
                case 34_453_916u:
                    goto resume_20dbb5c;
                case 34_453_950u:
                    goto resume_20dbb7e;
                case 34_454_042u:
                    goto L_20dbbda;
                case 34_454_088u:
                    goto L_20dbc08;
                case 34_454_108u:
                    goto resume_20dbc1c;
            }
            // The unsigned subtraction checks a 254-byte window in one compare. A value of
            // base+253 gives 253 and throws, base+254 does not, and an address below base wraps to
            // a large number and passes on.
            if ((R52 & ~1u) - 34_453_894u < 254u)
                throw Recomp.JumpError("FUN_020DB984", 34_454_014u, R52);
            // Any other target is handed to IndirectJump, then TailJump is given the R14 seen
            // before that jump together with the captured return address.
            uint RSAVE = ctx.R14;
            Recomp.IndirectJump(ctx, R52);
            Recomp.TailJump(ctx, RSAVE, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R52 & 1u) << 5), 0xFF);
            return;
        L_20dbbc0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_016u, 3, true);
            // The first halfword of the record at R4 selects the action: 12 continues here, and
            // any other value goes to the test for 14.
            ctx.R0 = Loads.Halfword(ctx.R4);
            uint R53 = ctx.R0 - 12u;
            ctx.Z = R53 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_088u, true);
                goto L_20dbc08;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_016u, 9, true);
            // The halfword at record+10 is stored at base+20708. Then 20708 + 24 = 20732 gives a
            // pointer, and that pointer's halfword at +22 is read.
            ctx.R1 = Loads.Halfword(ctx.R4 + 10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_132u);
            ctx.R0 = 20_708u;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R0 + 24;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            ctx.R1 = 1u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 22);
            uint R54 = ctx.R0;
            ctx.Z = R54 == 0;
            // R1 starts at 1 and stays 1 only when that halfword is 0; any other value clears it
            // to 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_042u, true);
                goto L_20dbbda;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_016u, 1, true);
            ctx.R1 = 0u;
        L_20dbbda:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_016u, 3, true) + CPUTiming.FetchCycles(34_454_048u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_136u);
            ctx.R2 = 20_712u;
            ctx.R3 = 15u;
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R2);
            // 15 << 8 = 3840, the offset that is added to the base for R3.
            ctx.R3 = ctx.R3 << 8;
            ctx.R2 = ctx.R2 + 2;
            Memory.Write32(ctx.R13, ctx.R0);
            // The left shift followed by a logical right shift keeps only the low 16 bits, so the
            // flag is stored as 0 or 1.
            ctx.R0 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_140u);
            ctx.R1 = 4384u;
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34_454_144u);
            ctx.R0 = 34_453_893u;
            ctx.R1 = ctx.R5 + ctx.R1;
            uint R55 = ctx.R5;
            uint R56 = ctx.R3;
            uint R57 = R55 + R56;
            ctx.N = ((int)R57) < 0;
            ctx.Z = R57 == 0;
            ctx.C = R57 < R55;
            ctx.V = (((R55 ^ R57) & (R56 ^ R57)) >> 31) != 0;
            ctx.R3 = R57;
            Scheduler.Cycles += CPUTiming.JumpCycles(33_601_972u, true);
            ctx.R14 = 34_454_075u;
            Recomp.PushActiveCall(34_454_074u);
            FUN_0200B9B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_454_074u)) return;
        resume_20dbbfa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_048u, 3, true) + CPUTiming.FetchCycles(34_454_080u, 2, true);
            // The result of FUN_0200B9B4 becomes R2 for FUN_020DB294, with R0 = base and R1 = 14.
            ctx.R2 = ctx.R0;
            uint R58 = ctx.R5;
            uint R59 = 0u;
            uint R60 = R58 + R59;
            ctx.C = R60 < R58;
            ctx.V = (((R58 ^ R60) & (R59 ^ R60)) >> 31) != 0;
            ctx.R0 = R60;
            uint R61 = 14u;
            ctx.N = ((int)R61) < 0;
            ctx.Z = R61 == 0;
            ctx.R1 = R61;
            Scheduler.Cycles += CPUTiming.JumpCycles(34_452_116u, true);
            ctx.R14 = 34_454_085u;
            Recomp.PushActiveCall(34_454_084u);
            FUN_020DB294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_454_084u)) return;
        resume_20dbc04:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_454_080u, 2, true);
            ctx.R13 = ctx.R13 + 16;
            uint R62 = ctx.R13;
            uint R63 = R62;
            ctx.R4 = Memory.Read32(R63);
            ctx.R5 = Memory.Read32(R63 + 4u);
            ctx.R6 = Memory.Read32(R63 + 8u);
            uint R64 = Memory.Read32(R63 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R63, 4, false);
            ctx.R13 = R62 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(R64, (R64 & 1u) != 0);
            if ((R64 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R64 & 1u) << 5), 0xFF);
                return;
            }
            switch (R64 & ~1u)
            {
                case 34_454_016u:
                    goto L_20dbbc0;
                case 34_453_916u:
                    goto resume_20dbb5c;
                case 34_453_950u:
                    goto resume_20dbb7e;
                case 34_454_042u:
                    goto L_20dbbda;
                case 34_454_088u:
                    goto L_20dbc08;
                case 34_454_108u:
                    goto resume_20dbc1c;
            }
            if ((R64 & ~1u) - 34_453_894u < 254u)
                throw Recomp.JumpError("FUN_020DB984", 34_454_086u, R64);
            uint RSAVE2 = ctx.R14;
            Recomp.IndirectJump(ctx, R64);
            Recomp.TailJump(ctx, RSAVE2, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R64 & 1u) << 5), 0xFF);
            return;
        L_20dbc08:
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_080u, 2, true);
            // On the normal path R0 still holds the first halfword of the record. When control
            // arrives by resume or redirect, R0 is whatever ctx holds.
            uint R65 = ctx.R0;
            uint R66 = 14u;
            uint R67 = R65 - R66;
            ctx.N = ((int)R67) < 0;
            ctx.Z = R67 == 0;
            ctx.C = R65 >= R66;
            ctx.V = (((R65 ^ R66) & (R65 ^ R67)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_108u, true);
                goto resume_20dbc1c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_080u, 3, true);
            // Only a record whose first halfword is 14 and whose halfword at +4 is 10 reaches
            // FUN_020DB360; every other record goes straight to the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            uint R68 = ctx.R0;
            uint R69 = 10u;
            uint R70 = R68 - R69;
            ctx.N = ((int)R70) < 0;
            ctx.Z = R70 == 0;
            ctx.C = R68 >= R69;
            ctx.V = (((R68 ^ R69) & (R68 ^ R70)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_454_108u, true);
                goto resume_20dbc1c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_454_080u, 5, true);
            // FUN_020DB360 gets R0 = base, R1 = 5 and R2 = the record pointer.
            ctx.R0 = ctx.R5;
            ctx.R1 = 5u;
            uint R71 = ctx.R4;
            uint R72 = 0u;
            uint R73 = R71 + R72;
            ctx.N = ((int)R73) < 0;
            ctx.Z = R73 == 0;
            ctx.C = R73 < R71;
            ctx.V = (((R71 ^ R73) & (R72 ^ R73)) >> 31) != 0;
            ctx.R2 = R73;
            Scheduler.Cycles += CPUTiming.JumpCycles(34_452_320u, true);
            ctx.R14 = 34_454_109u;
            Recomp.PushActiveCall(34_454_108u);
            FUN_020DB360(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_454_108u)) return;
        resume_20dbc1c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_454_080u, 2, true);
            ctx.R13 = ctx.R13 + 16;
            uint R74 = ctx.R13;
            uint R75 = R74;
            ctx.R4 = Memory.Read32(R75);
            ctx.R5 = Memory.Read32(R75 + 4u);
            ctx.R6 = Memory.Read32(R75 + 8u);
            uint R76 = Memory.Read32(R75 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R75, 4, false);
            ctx.R13 = R74 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(R76, (R76 & 1u) != 0);
            // The test is inverted compared with the other epilogues, so both the normal return
            // and a redirect that comes back fall through to the shared CPSR write.
            if ((R76 & ~1u) != returnAddress)
            {
                switch (R76 & ~1u)
                {
                    case 34_454_016u:
                        goto L_20dbbc0;
                    case 34_453_916u:
                        goto resume_20dbb5c;
                    case 34_453_950u:
                        goto resume_20dbb7e;
                    case 34_454_042u:
                        goto L_20dbbda;
                    case 34_454_088u:
                        goto L_20dbc08;
                    case 34_454_108u:
                        goto resume_20dbc1c;
                }
                if ((R76 & ~1u) - 34_453_894u < 254u)
                    throw Recomp.JumpError("FUN_020DB984", 34_454_110u, R76);
                uint R78 = ctx.R14;
                Recomp.IndirectJump(ctx, R76);
                Recomp.TailJump(ctx, R78, returnAddress);
            }
            // The T bit is set from bit 0 of the popped address on both paths, so the caller
            // continues in the matching instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R76 & 1u) << 5), 0xFF);
        }
    }
}
