/*
 * Four routines run on an emulated ARM9 context. Registers and flags live in ctx, memory goes
 * through Memory, and each step adds its cost to Scheduler.Cycles, with Recomp.HandleEvents called
 * once that reaches Scheduler.NextEvent. Each routine pushes registers on the emulated stack,
 * works on words at fixed addresses near 0x219C078, calls other routines, then pops the saved
 * return address and leaves through it. FUN_0205F034 and FUN_0205F074 each change two bits of the
 * word at 0x219C078+0x74 and return the earlier state of one bit as 0 or 1. FUN_0205F0BC handles
 * the current 0x68-byte slot of a table and advances a 7-bit index, and FUN_0205F110 rewrites an
 * object and clears the halfword at +0x5C that FUN_0205F0BC tests. The resume_ labels let a
 * pending resume, or a popped return address inside the routine, re-enter at a branch target or a
 * call's return point.
 */
using LibRecomp; using static LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // ARM9 0205F034
        public static void FUN_0205F034(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205F034);
            // retTag is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address with it to tell an ordinary return from a jump
            // elsewhere.
            uint retTag = ctx.R14 & ~1u;
            // When a resume is pending, its address picks the label to continue at, bypassing the
            // entry cycle charge, the event check and the register push below; these are the same
            // addresses listed in the return switch.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205F044))
                    goto resume_205F044;
                if (Recomp.TakePendingResume(0x205F046))
                    goto resume_205F046;
                if (Recomp.TakePendingResume(0x205F058))
                    goto resume_205F058;
                if (Recomp.TakePendingResume(0x205F066))
                    goto resume_205F066;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F020, 6, true);
            Recomp.NoteBlock(ctx, 0x205F034);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205F034);
            // Pushes R4 and R14 as two words at SP-8 and SP-4, then lowers SP by 8; the epilogue
            // pops them from the same layout.
            uint r13_4 = ctx.R13;
            uint Addr_r13_8 = r13_4 - 8;
            Memory.Write32(Addr_r13_8, ctx.R4);
            Memory.Write32(Addr_r13_8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Addr_r13_8, 2, true);
            ctx.R13 = r13_4 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F06C);
            // Tests bit 6 (0x40) of the word at 0x219C078+0x74; R4 becomes 1 if it was set and 0
            // if clear, and that value is returned in R0 at the end.
            ctx.R1 = 0x219C078;
            ctx.R2 = Word(ctx.R1 + 0x74);
            ctx.R1 = 0x40;
            bool Z_205F03C = (ctx.R1 & ctx.R2) == 0;
            ctx.Z = Z_205F03C;
            if (Z_205F03C)
            {
                // Z set means the bit was clear, so control falls into resume_205F044, which sets
                // R4 to 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F044, true);
            }
            else
            {
                // Bit set: R4 = 1 and control jumps past the R4 = 0 step.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F040, 2, true);
                ctx.R4 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F046, true);
                goto resume_205F046;
            }
            resume_205F044:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F040, 1, true);
            ctx.R4 = 0;
            resume_205F046:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F040, 2, true);
            // Compares R0 with 0: C always ends true and V false, so only Z picks the path.
            // Nonzero R0 sets the bits, while zero R0 clears them and calls FUN_0205EF0C.
            uint val74_5 = ctx.R0;
            uint val75_5 = 0;
            uint r7_5 = val74_5 - val75_5;
            bool Z1_5 = r7_5 == 0;
            ctx.Z = Z1_5;
            ctx.C = val74_5 >= val75_5;
            ctx.V = ((int)((val74_5 ^ val75_5) & (val74_5 ^ r7_5))) < 0;
            if (Z1_5)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F058, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F040, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F06C);
                ctx.R1 = 0x219C078;
                // 0x81 << 6 = 0x2040, so this ORs in bits 6 and 13 and writes the word back; the
                // call to FUN_0205EF0C is skipped on this path.
                ctx.R0 = 0x81;
                ctx.R2 = Word(ctx.R1 + 0x74);
                ctx.R0 = ctx.R0 << (int)(0x6 & 0x1F);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1 + 0x74, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F066, true);
                goto resume_205F066;
            }
            resume_205F058:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F040, 4, true) + CPUTiming.FetchCycles(0x205F060, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F06C);
            ctx.R1 = 0x219C078;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F070);
            // 0xFFFFDFBF is the complement of 0x2040, so the AND clears bits 6 and 13, the reverse
            // of the nonzero-R0 path; N and Z reflect the new word.
            ctx.R0 = 0xFFFFDFBF;
            ctx.R2 = Word(ctx.R1 + 0x74);
            uint combined_4 = ctx.R0 & ctx.R2;
            bool N1_4 = ((int)combined_4) < 0;
            bool Z1_4 = combined_4 == 0;
            ctx.N = N1_4;
            ctx.Z = Z1_4;
            ctx.R0 = combined_4;
            Memory.Write32(ctx.R1 + 0x74, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205EF0C, true);
            // R14 is the return site plus 1 for the Thumb bit. PushActiveCall records the same
            // address that the entry checks and the return switch know as resume_205F066. After
            // the call, an unwind that cannot resume here ends this routine at once.
            ctx.R14 = 0x205F066 + 1;
            Recomp.PushActiveCall(0x205F066);
            Funcs.FUN_0205EF0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F066))
                return;
            resume_205F066:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205F060, 2, true);
            // Adding 0 copies R4 into R0 as the result; with a zero addend C and V always come out
            // false, and N and Z follow R4.
            uint val4_5 = ctx.R4;
            uint val0_5 = 0;
            uint tmp0_5 = val4_5 + val0_5;
            bool N0_5 = ((int)tmp0_5) < 0;
            bool Z0_5 = tmp0_5 == 0;
            bool C0_5 = tmp0_5 < val4_5;
            bool V0_5 = ((int)((val4_5 ^ tmp0_5) & (val0_5 ^ tmp0_5))) < 0;
            ctx.N = N0_5;
            ctx.Z = Z0_5;
            ctx.C = C0_5;
            ctx.V = V0_5;
            var tmp1_core_5 = tmp0_5;
            ctx.R0 = tmp1_core_5;
            // Pops R4 and the saved return address from the two words pushed at entry and restores
            // SP by 8.
            uint retBase_5 = ctx.R13;
            uint retAddr_5 = retBase_5;
            ctx.R4 = Memory.Read32(retAddr_5);
            uint retTmp_5 = Memory.Read32(retAddr_5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retAddr_5, 2, false);
            ctx.R13 = retBase_5 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTmp_5, (retTmp_5 & 1u) != 0);
            // A popped address equal to retTag is the ordinary return; any other address is
            // matched against this routine's labels first.
            if ((retTmp_5 & ~1u) == retTag)
                goto ret_0205F034;
            switch (retTmp_5 & ~1u)
            {
                case 0x205F044:
                    goto resume_205F044;
                case 0x205F046:
                    goto resume_205F046;
                case 0x205F058:
                    goto resume_205F058;
                case 0x205F066:
                    goto resume_205F066;
                default:
                    // The unsigned subtraction is a range test that holds for 0x205F036 through
                    // 0x205F073: inside this routine but not at a label, so it throws. For
                    // example, 0x205F050 - 0x205F036 = 0x1A < 0x3E throws, while 0x205F074 gives
                    // 0x3E and goes on to IndirectJump.
                    if ((retTmp_5 & ~1u) - 0x205F036 < 0x3E)
                        throw Recomp.JumpError("FUN_0205F034", 0x205F068, retTmp_5);
                    // Addresses outside the routine go through IndirectJump; TailJump then gets
                    // the R14 read before that jump, together with retTag, before the common exit.
                    uint retFunc_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTmp_5);
                    Recomp.TailJump(ctx, retFunc_5, retTag);
                    goto ret_0205F034;
            }
            
            // Both the ordinary return and the tail-jump path reach this point with retTmp_5
            // holding the popped address.
            ret_0205F034: ;
            // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address so the
            // execution state matches the return target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((retTmp_5 & 0x1) << 5), (byte)0xFF);
            return;
        }

        // ARM9 0205F074
        public static void FUN_0205F074(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205F074);
            uint retTag = ctx.R14 & ~1u;
            // There are five resume points: the two targets of the bit test, the return site of
            // FUN_0205EF0C at 0x205F09C, the zero-R0 block at 0x205F09E and the epilogue at
            // 0x205F0AE.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205F084))
                    goto resume_205F084;
                if (Recomp.TakePendingResume(0x205F086))
                    goto resume_205F086;
                if (Recomp.TakePendingResume(0x205F09C))
                    goto resume_205F09C;
                if (Recomp.TakePendingResume(0x205F09E))
                    goto resume_205F09E;
                if (Recomp.TakePendingResume(0x205F0AE))
                    goto resume_205F0AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F060, 6, true);
            Recomp.NoteBlock(ctx, 0x205F074);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205F074);
            uint r13_4 = ctx.R13;
            uint Addr_r13_8 = r13_4 - 8;
            Memory.Write32(Addr_r13_8, ctx.R4);
            Memory.Write32(Addr_r13_8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Addr_r13_8, 2, true);
            ctx.R13 = r13_4 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F0B4);
            ctx.R1 = 0x219C078;
            ctx.R2 = Word(ctx.R1 + 0x74);
            // Tests bit 7 (0x80) of the same word at 0x219C078+0x74; R4 records its earlier state
            // as 1 or 0 and becomes the return value.
            ctx.R1 = 0x80;
            bool Z_205F08C = (ctx.R1 & ctx.R2) == 0;
            ctx.Z = Z_205F08C;
            if (Z_205F08C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F084, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 2, true);
                ctx.R4 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F086, true);
                goto resume_205F086;
            }
            resume_205F084:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 1, true);
            ctx.R4 = 0;
            resume_205F086:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 2, true);
            // Zero R0 jumps straight to resume_205F09E and does not call FUN_0205EF0C; nonzero R0
            // runs the block below, including the call.
            uint val74_5 = ctx.R0;
            uint val75_5 = 0;
            uint r7_5 = val74_5 - val75_5;
            bool Z1_5 = r7_5 == 0;
            ctx.Z = Z1_5;
            ctx.C = val74_5 >= val75_5;
            ctx.V = ((int)((val74_5 ^ val75_5) & (val74_5 ^ r7_5))) < 0;
            if (Z1_5)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F09E, true);
                goto resume_205F09E;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F0B4);
                // Nonzero R0 sets bit 7 and, through the mask 0xFFFFDFFF, clears bit 13. It writes
                // the word, then calls FUN_0205EF0C with the return site 0x205F09C.
                ctx.R1 = 0x219C078;
                ctx.R0 = 0x80;
                ctx.R2 = Word(ctx.R1 + 0x74);
                ctx.R2 = ctx.R2 | ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F0B8);
                ctx.R0 = 0xFFFFDFFF;
                uint combined_4 = ctx.R0 & ctx.R2;
                bool N1_4 = ((int)combined_4) < 0;
                bool Z1_4 = combined_4 == 0;
                ctx.N = N1_4;
                ctx.Z = Z1_4;
                ctx.R0 = combined_4;
                Memory.Write32(ctx.R1 + 0x74, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205EF0C, true);
                ctx.R14 = 0x205F09C + 1;
                Recomp.PushActiveCall(0x205F09C);
                Funcs.FUN_0205EF0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F09C))
                    return;
            }
            // After the call, control skips the zero-R0 block and goes straight to the common
            // epilogue at resume_205F0AE.
            resume_205F09C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205F0AE, true);
            goto resume_205F0AE;
            resume_205F09E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F080, 1, true) + CPUTiming.FetchCycles(0x205F0A0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F0B4);
            // Zero R0 clears bit 7 and sets bit 13, since 0x2 << 12 = 0x2000. This mirrors the
            // nonzero path, and no call is made.
            ctx.R1 = 0x219C078;
            ctx.R0 = 0x80;
            ctx.R2 = Word(ctx.R1 + 0x74);
            ctx.R2 = ctx.R2 & ~ctx.R0;
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << (int)(0xC & 0x1F);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R1 + 0x74, ctx.R0);
            resume_205F0AE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205F0A0, 2, true);
            // R0 gets R4 unchanged, 0 or 1; C and V are always false after adding 0.
            uint val4_5 = ctx.R4;
            uint val0_5 = 0;
            uint tmp0_5 = val4_5 + val0_5;
            bool N0_5 = ((int)tmp0_5) < 0;
            bool Z0_5 = tmp0_5 == 0;
            bool C0_5 = tmp0_5 < val4_5;
            bool V0_5 = ((int)((val4_5 ^ tmp0_5) & (val0_5 ^ tmp0_5))) < 0;
            ctx.N = N0_5;
            ctx.Z = Z0_5;
            ctx.C = C0_5;
            ctx.V = V0_5;
            var tmp1_core_5 = tmp0_5;
            ctx.R0 = tmp1_core_5;
            // Pops R4 and the return address and releases the 8 stack bytes.
            uint retBase_5 = ctx.R13;
            uint retAddr_5 = retBase_5;
            ctx.R4 = Memory.Read32(retAddr_5);
            uint retTmp_5 = Memory.Read32(retAddr_5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retAddr_5, 2, false);
            ctx.R13 = retBase_5 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTmp_5, (retTmp_5 & 1u) != 0);
            if ((retTmp_5 & ~1u) == retTag)
                goto ret_0205F074;
            switch (retTmp_5 & ~1u)
            {
                case 0x205F084:
                    goto resume_205F084;
                case 0x205F086:
                    goto resume_205F086;
                case 0x205F09E:
                    goto resume_205F09E;
                case 0x205F0AE:
                    goto resume_205F0AE;
                default:
                    // Holds for 0x205F076 through 0x205F0BB, since 0x205F076 + 0x46 = 0x205F0BC.
                    // Such in-routine addresses with no matching case throw JumpError; others go
                    // through IndirectJump and TailJump.
                    if ((retTmp_5 & ~1u) - 0x205F076 < 0x46)
                        throw Recomp.JumpError("FUN_0205F074", 0x205F0B0, retTmp_5);
                    uint retFunc_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTmp_5);
                    Recomp.TailJump(ctx, retFunc_5, retTag);
                    goto ret_0205F074;
            }
            
            ret_0205F074: ;
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((retTmp_5 & 0x1) << 5), (byte)0xFF);
            return;
        }

        // ARM9 0205F0BC
        public static void FUN_0205F0BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205F0BC);
            uint retTag = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // The resume points are the return sites of the indirect call (0x205F0E2) and of
                // FUN_0205F138 (0x205F0FA).
                if (Recomp.TakePendingResume(0x205F0E2))
                    goto resume_205F0E2;
                if (Recomp.TakePendingResume(0x205F0FA))
                    goto resume_205F0FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F0A0, 2, true) + CPUTiming.FetchCycles(0x205F0C0, 13, true);
            Recomp.NoteBlock(ctx, 0x205F0BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205F0BC);
            // Pushes R1–R7 and R14 as 32 bytes, with R1 at the lowest address; the slots at SP and
            // SP+4 are reused below as outgoing stack arguments.
            uint r13_4 = ctx.R13;
            uint Addr_r13_8 = r13_4 - 32;
            Memory.Write32(Addr_r13_8, ctx.R1);
            Memory.Write32(Addr_r13_8 + 4, ctx.R2);
            Memory.Write32(Addr_r13_8 + 8, ctx.R3);
            Memory.Write32(Addr_r13_8 + 12, ctx.R4);
            Memory.Write32(Addr_r13_8 + 16, ctx.R5);
            Memory.Write32(Addr_r13_8 + 20, ctx.R6);
            Memory.Write32(Addr_r13_8 + 24, ctx.R7);
            Memory.Write32(Addr_r13_8 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Addr_r13_8, 8, true);
            ctx.R13 = r13_4 - 32;
            // The incoming R1, R0 and R3 are kept in R7, R6 and R5 across the calls, because R0–R3
            // are overwritten before they are needed.
            ctx.R7 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F108);
            ctx.R1 = 0x219C078;
            ctx.R6 = ctx.R0;
            // Selects the current slot: R4 = the word at 0x219C078+0x34 plus 0x68 times the index
            // word at +0x44. For example, index 3 gives base + 0x138.
            ctx.R2 = Word(ctx.R1 + 0x44);
            ctx.R0 = Word(ctx.R1 + 0x34);
            ctx.R1 = 0x68;
            ctx.R1 = ctx.R2 * ctx.R1;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x5C;
            // The halfword at slot+0x5C decides whether the slot's own function runs; zero skips
            // it.
            ctx.R0 = Halfword(ctx.R0);
            ctx.R5 = ctx.R3;
            uint val0_4 = ctx.R0;
            bool Z0_4 = val0_4 == 0;
            ctx.Z = Z0_4;
            if (Z0_4)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F0E2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F0C0, 3, true) + CPUTiming.FetchCycles(0x205F0E0, 1, true);
                uint val4_5 = ctx.R4;
                uint val0_5 = 0;
                uint tmp0_5 = val4_5 + val0_5;
                bool N0_5 = ((int)tmp0_5) < 0;
                bool Z1_5 = tmp0_5 == 0;
                bool C0_5 = tmp0_5 < val4_5;
                bool V0_5 = ((int)((val4_5 ^ tmp0_5) & (val0_5 ^ tmp0_5))) < 0;
                ctx.N = N0_5;
                ctx.Z = Z1_5;
                ctx.C = C0_5;
                ctx.V = V0_5;
                var tmp1_core_5 = tmp0_5;
                ctx.R0 = tmp1_core_5;
                // This is a double load: the slot's first word is a pointer, and the word it
                // points to is the function called with R0 = the slot address, looked up by
                // address at run time.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1);
                uint jmpAddr_5 = ctx.R1;
                // Return site 0x205F0E3 carries the Thumb bit; an unwind that cannot resume at
                // 0x205F0E2 ends the routine here.
                ctx.R14 = 0x205F0E3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmpAddr_5, (jmpAddr_5 & 1u) != 0);
                ctx.R14 = 0x205F0E3;
                Recomp.LookupFunc(jmpAddr_5)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F0E2))
                    return;
            }
            resume_205F0E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F0E0, 2, true);
            // R4 is zero only if base + index*0x68 is zero; in that case FUN_0205F138 is skipped.
            uint tmp4_6 = ctx.R4;
            bool Z0_6 = tmp4_6 == 0;
            ctx.Z = Z0_6;
            if (Z0_6)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F0FA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205F0E0, 10, true);
                // Stack arguments: the saved R5 (incoming R3) goes to [SP] and 1 goes to [SP+4].
                // This overwrites the pushed R1 and R2, so the pop hands back whatever these slots
                // then hold instead of the entry R1 and R2.
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R0 = 0x1;
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F10C);
                // Register arguments for FUN_0205F138: R0 = slot, R1 = incoming R0, R2 = incoming
                // R1 (flags set as for adding 0), R3 = word at 0x219C0F8+0x28.
                ctx.R3 = 0x219C0F8;
                ctx.R0 = ctx.R4;
                ctx.R3 = Word(ctx.R3 + 0x28);
                ctx.R1 = ctx.R6;
                uint val7_7 = ctx.R7;
                uint val0_7 = 0;
                uint tmp0_7 = val7_7 + val0_7;
                bool N0_7 = ((int)tmp0_7) < 0;
                bool Z1_7 = tmp0_7 == 0;
                bool C0_7 = tmp0_7 < val7_7;
                bool V0_7 = ((int)((val7_7 ^ tmp0_7) & (val0_7 ^ tmp0_7))) < 0;
                ctx.N = N0_7;
                ctx.Z = Z1_7;
                ctx.C = C0_7;
                ctx.V = V0_7;
                var tmp1_core_7 = tmp0_7;
                ctx.R2 = tmp1_core_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205F138, true);
                ctx.R14 = 0x205F0FB;
                Recomp.PushActiveCall(0x205F0FA);
                Funcs.FUN_0205F138(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F0FA))
                    return;
            }
            resume_205F0FA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205F0E0, 3, true) + CPUTiming.FetchCycles(0x205F100, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F108);
            ctx.R1 = 0x219C078;
            // Advances the index as (index + 1) & 0x7F, so it stays in 0–127 and wraps; for
            // example, 0x7F + 1 = 0x80 becomes 0. The new index is written back and also left in
            // R0 as the result, because the pop does not restore R0.
            ctx.R0 = Word(ctx.R1 + 0x44);
            uint val1_9 = 0x1;
            uint tmp0_9 = ctx.R0 + val1_9;
            bool C1_9 = tmp0_9 < ctx.R0;
            bool V1_9 = ((int)((ctx.R0 ^ tmp0_9) & (val1_9 ^ tmp0_9))) < 0;
            ctx.C = C1_9;
            ctx.V = V1_9;
            var tmp1_core_9 = tmp0_9;
            ctx.R2 = tmp1_core_9;
            ctx.R0 = 0x7F;
            uint val9_11 = ctx.R0 & ctx.R2;
            bool N1_11 = ((int)val9_11) < 0;
            bool Z1_11 = val9_11 == 0;
            ctx.N = N1_11;
            ctx.Z = Z1_11;
            ctx.R0 = val9_11;
            Memory.Write32(ctx.R1 + 0x44, ctx.R0);
            // Restores R1–R7 and the return address from the 32 bytes pushed at entry and raises
            // SP by 32.
            uint retBase_11 = ctx.R13;
            uint retAddr_11 = retBase_11;
            ctx.R1 = Memory.Read32(retAddr_11);
            ctx.R2 = Memory.Read32(retAddr_11 + 4);
            ctx.R3 = Memory.Read32(retAddr_11 + 8);
            ctx.R4 = Memory.Read32(retAddr_11 + 12);
            ctx.R5 = Memory.Read32(retAddr_11 + 16);
            ctx.R6 = Memory.Read32(retAddr_11 + 20);
            ctx.R7 = Memory.Read32(retAddr_11 + 24);
            uint retTmp_11 = Memory.Read32(retAddr_11 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retAddr_11, 8, false);
            ctx.R13 = retBase_11 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTmp_11, (retTmp_11 & 1u) != 0);
            if ((retTmp_11 & ~1u) == retTag)
                goto ret_0205F0BC;
            switch (retTmp_11 & ~1u)
            {
                case 0x205F0E2:
                    goto resume_205F0E2;
                case 0x205F0FA:
                    goto resume_205F0FA;
                default:
                    // Covers 0x205F0BE through 0x205F10F (0x205F0BE + 0x52 = 0x205F110); in-range
                    // addresses other than the two labels throw.
                    if ((retTmp_11 & ~1u) - 0x205F0BE < 0x52)
                        throw Recomp.JumpError("FUN_0205F0BC", 0x205F106, retTmp_11);
                    uint retFunc_11 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTmp_11);
                    Recomp.TailJump(ctx, retFunc_11, retTag);
                    goto ret_0205F0BC;
            }
            
            ret_0205F0BC: ;
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((retTmp_11 & 0x1) << 5), (byte)0xFF);
            return;
        }

        // ARM9 0205F110
        public static void FUN_0205F110(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205F110);
            uint retTag = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // The resume points are the returns from the indirect call and from FUN_0202B05C.
                if (Recomp.TakePendingResume(0x205F120))
                    goto resume_205F120;
                if (Recomp.TakePendingResume(0x205F12E))
                    goto resume_205F12E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F100, 8, true);
            Recomp.NoteBlock(ctx, 0x205F110);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205F110);
            uint r13_4 = ctx.R13;
            uint Addr_r13_8 = r13_4 - 8;
            Memory.Write32(Addr_r13_8, ctx.R4);
            Memory.Write32(Addr_r13_8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Addr_r13_8, 2, true);
            ctx.R13 = r13_4 - 8;
            // R4 keeps the incoming R0, an object address, for the rest of the routine; its own
            // caller's R4 is restored from the stack at exit.
            uint val0_1 = ctx.R0;
            uint val1_1 = 0;
            uint tmp0_1 = val0_1 + val1_1;
            bool N0_1 = ((int)tmp0_1) < 0;
            bool Z0_1 = tmp0_1 == 0;
            bool C0_1 = tmp0_1 < val0_1;
            bool V0_1 = ((int)((val0_1 ^ tmp0_1) & (val1_1 ^ tmp0_1))) < 0;
            ctx.N = N0_1;
            ctx.Z = Z0_1;
            ctx.C = C0_1;
            ctx.V = V0_1;
            var tmp1_core_1 = tmp0_1;
            ctx.R4 = tmp1_core_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205F134);
            // Overwrites the object's first word with the constant 0x210001C before the indirect
            // call.
            ctx.R0 = 0x210001C;
            Memory.Write32(ctx.R4, ctx.R0);
            // Loads the word at object+0x18, reads that word's target's first word as a table, and
            // calls the table entry at +0xC with R0 = the loaded word; the target is found by
            // address at run time.
            ctx.R0 = Word(ctx.R4 + 0x18);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 0xC);
            uint jmpAddr_11 = ctx.R1;
            ctx.R14 = 0x205F121;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpAddr_11, (jmpAddr_11 & 1u) != 0);
            ctx.R14 = 0x205F121;
            Recomp.LookupFunc(jmpAddr_11)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F120))
                return;
            resume_205F120:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205F120, 7, true);
            // Clears the halfword at +0x5C, the same offset FUN_0205F0BC reads from its slot to
            // decide whether to call the slot's function.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 0x5C;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // R0 = object address again (flags as for adding 0) as the argument to FUN_0202B05C.
            uint val4_2 = ctx.R4;
            uint val0_2 = 0;
            uint tmp0_2 = val4_2 + val0_2;
            bool N0_2 = ((int)tmp0_2) < 0;
            bool Z1_2 = tmp0_2 == 0;
            bool C0_2 = tmp0_2 < val4_2;
            bool V0_2 = ((int)((val4_2 ^ tmp0_2) & (val0_2 ^ tmp0_2))) < 0;
            ctx.N = N0_2;
            ctx.Z = Z1_2;
            ctx.C = C0_2;
            ctx.V = V0_2;
            ctx.R0 = tmp0_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202B05C, true);
            ctx.R14 = 0x205F12E + 1;
            Recomp.PushActiveCall(0x205F12E);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205F12E))
                return;
            resume_205F12E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205F120, 2, true);
            // The object address is also the return value in R0.
            uint val4_3 = ctx.R4;
            uint val0_3 = 0;
            uint tmp0_3 = val4_3 + val0_3;
            bool N0_3 = ((int)tmp0_3) < 0;
            bool Z0_3 = tmp0_3 == 0;
            bool C0_3 = tmp0_3 < val4_3;
            bool V0_3 = ((int)((val4_3 ^ tmp0_3) & (val0_3 ^ tmp0_3))) < 0;
            ctx.N = N0_3;
            ctx.Z = Z0_3;
            ctx.C = C0_3;
            ctx.V = V0_3;
            var tmp1_core_3 = tmp0_3;
            ctx.R0 = tmp1_core_3;
            // Pops R4 and the return address and releases 8 bytes.
            uint retBase_3 = ctx.R13;
            uint retAddr_3 = retBase_3;
            ctx.R4 = Memory.Read32(retAddr_3);
            uint retTmp_3 = Memory.Read32(retAddr_3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retAddr_3, 2, false);
            ctx.R13 = retBase_3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTmp_3, (retTmp_3 & 1u) != 0);
            if ((retTmp_3 & ~1u) == retTag)
                goto ret_0205F110;
            switch (retTmp_3 & ~1u)
            {
                case 0x205F120:
                    goto resume_205F120;
                default:
                    // Covers 0x205F112 through 0x205F137 (0x205F112 + 0x26 = 0x205F138); such
                    // addresses throw unless matched above, and others leave through IndirectJump
                    // and TailJump.
                    if ((retTmp_3 & ~1u) - 0x205F112 < 0x26)
                        throw Recomp.JumpError("FUN_0205F110", 0x205F130, retTmp_3);
                    uint retFunc_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTmp_3);
                    Recomp.TailJump(ctx, retFunc_3, retTag);
                    goto ret_0205F110;
            }
            
            ret_0205F110: ;
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((retTmp_3 & 0x1) << 5), (byte)0xFF);
            return;
        }

    }
}
