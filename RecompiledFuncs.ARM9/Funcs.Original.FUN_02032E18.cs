/*
 * Runs one guest ARM Thumb routine on the CPU context ctx. It saves R3–R7 and the return target,
 * reserves an 80-byte frame, and sets up a local object at R13+68 through a chain of helper calls.
 * A further call yields a pointer kept in R5. The routine reads three halfwords at R5+260..264 as
 * a start triple and builds a target triple, where each component may be replaced by
 * FUN_020B2B70's result. When R7 is nonzero, it steps R4 from 0 through R7, producing in-between
 * triples for FUN_0203C018, and it returns 0. Every call site has a resume label, so an unwinding
 * scheduler can re-enter the method part way through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The body itself reads only R0, R13 and R14 as inputs. R0 is held in R4 across the first
        /// call and then stored at frame offsets 56 and 64. R2 is zeroed before its first use here.
        /// </summary>
        public static void FUN_02032E18(RecompContext ctx)
        {
            // Records entry at the same value that NoteBlock and HandleEvents receive below.
            Recomp.NoteEntry(33762840u);
            // Holds the caller's return target with the Thumb bit cleared. At exit, the popped
            // return value is compared against it to choose between a plain return and a jump.
            uint __next = ctx.R14 & ~1u;
            // A resumed run skips the prologue and continues just after the call or branch target
            // whose value is pending.
            if (Recomp.HasPendingResume)
            {
                // Each resume value is a call site, i.e. the R14 set before that call minus 1; for
                // example, 33762850 pairs with R14 = 33762851. The checks are tried in order, and
                // the first match jumps to its label.
                if (Recomp.TakePendingResume(33762850u)) goto __off_1;
                if (Recomp.TakePendingResume(33762872u)) goto __off_2;
                if (Recomp.TakePendingResume(33762882u)) goto __off_3;
                if (Recomp.TakePendingResume(33762890u)) goto __off_4;
                if (Recomp.TakePendingResume(33762898u)) goto __off_5;
                if (Recomp.TakePendingResume(33762942u)) goto __off_6;
                if (Recomp.TakePendingResume(33762954u)) goto __off_7;
                if (Recomp.TakePendingResume(33762956u)) goto __off_8;
                if (Recomp.TakePendingResume(33762968u)) goto __off_9;
                if (Recomp.TakePendingResume(33762980u)) goto __off_10;
                if (Recomp.TakePendingResume(33762984u)) goto __off_11;
                if (Recomp.TakePendingResume(33762996u)) goto __off_12;
                if (Recomp.TakePendingResume(33763008u)) goto __off_13;
                if (Recomp.TakePendingResume(33763012u)) goto __off_14;
                if (Recomp.TakePendingResume(33763042u)) goto __off_15;
                if (Recomp.TakePendingResume(33763058u)) goto __off_16;
                if (Recomp.TakePendingResume(33763080u)) goto __off_17;
                if (Recomp.TakePendingResume(33763102u)) goto __off_18;
                if (Recomp.TakePendingResume(33763144u)) goto __off_19;
                if (Recomp.TakePendingResume(33763148u)) goto __off_20;
                if (Recomp.TakePendingResume(33763150u)) goto __off_21;
                if (Recomp.TakePendingResume(33763156u)) goto __off_22;
                if (Recomp.TakePendingResume(33763182u)) goto __off_23;
                if (Recomp.TakePendingResume(33763188u)) goto __off_24;
            }
            // Cycles are charged before the event check, so a block that crosses
            // Scheduler.NextEvent triggers HandleEvents on entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(33762816u, 4, true) + CPUTiming.FetchCycles(33762848u, 1, true);
            Recomp.NoteBlock(ctx, 33762840u);
            // Events are polled only here and at the top of each loop iteration.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33762840u);
            // Emulates push {R3-R7, LR}: six words go below R13 with the lowest register at the
            // lowest address, and R13 drops by 24.
            uint R13_copy0 = ctx.R13;
            uint stack_addr = R13_copy0 - 24u;
            Memory.Write32(stack_addr + 0u, ctx.R3);
            Memory.Write32(stack_addr + 4u, ctx.R4);
            Memory.Write32(stack_addr + 8u, ctx.R5);
            Memory.Write32(stack_addr + 12u, ctx.R6);
            Memory.Write32(stack_addr + 16u, ctx.R7);
            Memory.Write32(stack_addr + 20u, ctx.R14);
            // Six sequential stores cost less than six separate ones, so SequentialSaving takes
            // back the difference.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_addr, 6, true);
            ctx.R13 = R13_copy0 - 24u;
            // Frame layout from the new R13: words at 0, 4 and 8 hold the sign-extended start
            // triple and the word at 12 holds a mask. Halfwords at 16–20 hold the start triple,
            // 22–26 the target, 28–32 the loop output, and 44–48 scratch. Offsets 36–43 and 52–67
            // hold words filled below, and the object sits at 68.
            ctx.R13 = ctx.R13 - 80u;
            // An add of zero is a flag-setting register move: R4 gets the entry R0, and for +0
            // both C and V come out false.
            uint rd = ctx.R0;
            uint rn = 0;
            uint result = rd + rn;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd;
            ctx.V = (int)((rd ^ result) & (rn ^ result)) < 0;
            ctx.R4 = result;
            // Every call follows this pattern: charge the jump and set R14 to the call site plus 1
            // (Thumb bit). Then push the call site, call, and pop it.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33762851u;
            Recomp.PushActiveCall(33762850u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method either continues here when this call site is the resume
            // point, or returns at once and leaves the rest of the frame unfinished.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762850u)) return;
            __off_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762848u, 11, true);
            // R5 = R13+52 becomes the second argument of FUN_02032F88 and later the first argument
            // of FUN_02032D04.
            ctx.R5 = (uint)((int)ctx.R13 + 52);
            // Writes two pairs of words: the entry R0 at offsets 64 and 56, and FUN_020A532C's
            // result at 60 and 52.
            Memory.Write32(ctx.R13 + 64u, ctx.R4);
            Memory.Write32(ctx.R13 + 56u, ctx.R4);
            ctx.R4 = (uint)((int)ctx.R13 + 36);
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = ctx.R4;
            uint rd1 = ctx.R5;
            uint rn1 = 0;
            result = rn1 + rd1;
            ctx.C = result < rd1;
            ctx.V = (int)((rd1 ^ result) & (rn1 ^ result)) < 0;
            // R1 = R5 = R13+52 and R0 = R13+36, so FUN_02032F88 gets two frame pointers.
            ctx.R1 = result;
            uint rd2 = 0;
            uint rn2 = ctx.R2;
            // An AND with zero makes R2 = 0 for the third argument and sets Z.
            result = rn2 & rd2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
            ctx.R14 = 33762873u;
            Recomp.PushActiveCall(33762872u);
            Funcs.FUN_02032F88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762872u)) return;
            __off_2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33762848u, 4, true) + CPUTiming.FetchCycles(33762880u, 1, true);
            // R6 = R13+68, the object's address, which is kept in R6 for the lookups after the
            // next three calls.
            ctx.R6 = (uint)((int)ctx.R13 + 68);
            uint rd3 = ctx.R6;
            uint rn3 = 0;
            result = rn3 + rd3;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd3;
            ctx.V = (int)((rd3 ^ result) & (rn3 ^ result)) < 0;
            ctx.R0 = result;
            // Emulates ldmia R4!, {R1, R2}: it loads the two words at R13+36 and R13+40 filled by
            // FUN_02032F88, and R4 advances by 8.
            uint address = ctx.R4;
            uint address1 = address;
            ctx.R1 = Memory.Read32(address1);
            ctx.R2 = Memory.Read32(address1 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 2, false);
            ctx.R4 = address + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284996u, true);
            ctx.R14 = 33762883u;
            Recomp.PushActiveCall(33762882u);
            // FUN_020B25C4 receives the object at R13+68 and the two loaded words.
            Funcs.FUN_020B25C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762882u)) return;
            __off_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762880u, 4, true);
            // Passes R13+52 in R0 and the constant 1 in R1 to FUN_02032D04.
            uint rd4 = ctx.R5;
            uint rn4 = 0;
            result = rn4 + rd4;
            ctx.C = result < rd4;
            ctx.V = (int)((rd4 ^ result) & (rn4 ^ result)) < 0;
            ctx.R0 = result;
            uint rd5 = 1;
            ctx.N = (int)rd5 < 0;
            ctx.Z = rd5 == 0u;
            ctx.R1 = rd5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33762891u;
            Recomp.PushActiveCall(33762890u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762890u)) return;
            __off_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762880u, 4, true);
            uint rd6 = ctx.R0;
            uint rn5 = 0;
            result = rn5 + rd6;
            ctx.C = result < rd6;
            ctx.V = (int)((rd6 ^ result) & (rn5 ^ result)) < 0;
            // R7 keeps FUN_02032D04's result as the step count tested at __off_14 and used as the
            // loop bound.
            ctx.R7 = result;
            uint lit = 0;
            uint rn6 = ctx.R0;
            // R0 & 0 zeroes the sole argument of FUN_020281F0.
            result = rn6 & lit;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            ctx.R14 = 33762899u;
            Recomp.PushActiveCall(33762898u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762898u)) return;
            __off_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762880u, 7, true) + CPUTiming.FetchCycles(33762912u, 15, true);
            // R5 now holds FUN_020281F0's result, the base for the triple at +260 and the flag
            // word at +4 through to the end.
            ctx.R5 = ctx.R0;
            ctx.R0 = 65u;
            // 65 << 2 = 260, so the halfwords are read from R5+260, R5+262 and R5+264.
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            ctx.R4 = (uint)((int)ctx.R13 + 16);
            // The first start component goes to R13+16, and the next two go to R13+18 and R13+20.
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            lit = 2;
            ctx.R1 = ctx.R0 + lit;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
            lit = 4;
            ctx.R0 = ctx.R0 + lit;
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            // The constant in R1 comes from a literal pool word, so the word-read cost is charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33763196u);
            ctx.R1 = 34585304u;
            Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
            // Copies the start triple to R13+22..26. A target component keeps its start value when
            // its lookup below returns zero.
            ctx.R0 = Loads.Halfword(ctx.R4);
            Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R0);
            uint rd7 = ctx.R6;
            uint rn7 = 0;
            result = rn7 + rd7;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd7;
            ctx.V = (int)((rd7 ^ result) & (rn7 ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286276u, true);
            ctx.R14 = 33762943u;
            Recomp.PushActiveCall(33762942u);
            // FUN_020B2AC4 is called with the object and the first constant; a zero result leaves
            // the target component unchanged.
            Funcs.FUN_020B2AC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762942u)) return;
            __off_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762912u, 1, true) + CPUTiming.FetchCycles(33762944u, 1, true);
            uint rd8 = ctx.R0;
            ctx.Z = rd8 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762956u, true);
                goto __off_8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762944u, 4, true);
            // R1 is reloaded because the call may have changed it; FUN_020B2B70 gets the same two
            // arguments.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33763196u);
            ctx.R1 = 34585304u;
            uint rd9 = ctx.R6;
            uint rn8 = 0;
            result = rn8 + rd9;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd9;
            ctx.V = (int)((rd9 ^ result) & (rn8 ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286448u, true);
            ctx.R14 = 33762955u;
            Recomp.PushActiveCall(33762954u);
            Funcs.FUN_020B2B70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762954u)) return;
            __off_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762944u, 1, true);
            // R4, a callee-saved register under the ARM procedure call convention, still holds
            // R13+16, so the low 16 bits of the result land at R13+22.
            Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
            __off_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762944u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33763200u);
            // The second constant is the first plus 2 and feeds the second target component at
            // R13+24.
            ctx.R6 = 34585306u;
            // R4 now points at the object at R13+68, so the stores below rebuild R13+16 in R1.
            ctx.R4 = (uint)((int)ctx.R13 + 68);
            ctx.R0 = ctx.R4;
            uint rd10 = ctx.R6;
            uint rn9 = 0;
            result = rn9 + rd10;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd10;
            ctx.V = (int)((rd10 ^ result) & (rn9 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286276u, true);
            ctx.R14 = 33762969u;
            Recomp.PushActiveCall(33762968u);
            Funcs.FUN_020B2AC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762968u)) return;
            __off_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762944u, 2, true);
            uint rd11 = ctx.R0;
            ctx.Z = rd11 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762984u, true);
                goto __off_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762944u, 2, true) + CPUTiming.FetchCycles(33762976u, 2, true);
            ctx.R0 = ctx.R4;
            uint rd12 = ctx.R6;
            uint rn10 = 0;
            result = rn10 + rd12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd12;
            ctx.V = (int)((rd12 ^ result) & (rn10 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286448u, true);
            ctx.R14 = 33762981u;
            Recomp.PushActiveCall(33762980u);
            Funcs.FUN_020B2B70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762980u)) return;
            __off_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762976u, 2, true);
            ctx.R1 = (uint)((int)ctx.R13 + 16);
            // Stores at R13+16+8 = R13+24.
            Memory.Write16(ctx.R1 + 8u, (ushort)ctx.R0);
            __off_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762976u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33763204u);
            // The third constant is the first plus 4 and feeds the third target component at
            // R13+26.
            ctx.R6 = 34585308u;
            ctx.R4 = (uint)((int)ctx.R13 + 68);
            ctx.R0 = ctx.R4;
            uint rd13 = ctx.R6;
            uint rn11 = 0;
            result = rn11 + rd13;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd13;
            ctx.V = (int)((rd13 ^ result) & (rn11 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286276u, true);
            ctx.R14 = 33762997u;
            Recomp.PushActiveCall(33762996u);
            Funcs.FUN_020B2AC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762996u)) return;
            __off_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762976u, 2, true);
            uint rd14 = ctx.R0;
            ctx.Z = rd14 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33763012u, true);
                goto __off_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762976u, 4, true);
            ctx.R0 = ctx.R4;
            uint rd15 = ctx.R6;
            uint rn12 = 0;
            result = rn12 + rd15;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd15;
            ctx.V = (int)((rd15 ^ result) & (rn12 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286448u, true);
            ctx.R14 = 33763009u;
            Recomp.PushActiveCall(33763008u);
            Funcs.FUN_020B2B70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763008u)) return;
            __off_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763008u, 2, true);
            ctx.R1 = (uint)((int)ctx.R13 + 16);
            // Stores at R13+16+10 = R13+26.
            Memory.Write16(ctx.R1 + 10u, (ushort)ctx.R0);
            __off_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763008u, 2, true);
            uint rd16 = ctx.R7;
            ctx.Z = rd16 == 0u;
            // With a zero step count the loop is skipped entirely, and only the final target
            // triple is applied.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33763156u, true);
                goto __off_22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33763008u, 12, true) + CPUTiming.FetchCycles(33763040u, 1, true);
            // R4 is the loop index starting at 0, and R6 = R13+16 is the triple base for the whole
            // loop.
            ctx.R4 = 0;
            ctx.R6 = (uint)((int)ctx.R13 + 16);
            // Sign-extends the start components into words: the first goes to R13+8, the second to
            // R13+4 and the third to R13+0.
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            uint lit4 = 2;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + lit4);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            lit4 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + lit4);
            Memory.Write32(ctx.R13, ctx.R0);
            // The word at R13+12 = 1 is the mask cleared in R5's flag word on each iteration.
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // The loop is entered at its test, so the body runs only if 0 <= R7 as signed values.
            Scheduler.Cycles += CPUTiming.JumpCycles(33763150u, true);
            goto __off_21;
            __off_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763040u, 8, true);
            Recomp.NoteBlock(ctx, 33763042u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33763042u);
            lit4 = 6;
            // For the first component with target 30, start 10 and R4 = 2, R0 becomes 2 * (30 -
            // 10) = 40, and R1 = R7 goes along as the second argument.
            ctx.R1 = Loads.SignedHalfword(ctx.R6 + lit4);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R1 - ctx.R0;
            // The product wraps at 32 bits, since both operands are uint.
            uint rd17 = ctx.R4 * ctx.R0;
            ctx.R0 = rd17;
            uint rd18 = ctx.R7;
            uint rn13 = 0;
            result = rn13 + rd18;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd18;
            ctx.V = (int)((rd18 ^ result) & (rn13 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33763059u;
            Recomp.PushActiveCall(33763058u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763058u)) return;
            __off_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763040u, 7, true) + CPUTiming.FetchCycles(33763072u, 4, true);
            // R0 = start + FUN_020185E8's result; the low 16 bits go to R13+44.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R6 + 28u, (ushort)ctx.R0);
            lit4 = 8;
            // The second component uses the target at R13+24 and the start word at R13+4, and its
            // result goes to R13+46.
            ctx.R1 = Loads.SignedHalfword(ctx.R6 + lit4);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R1 - ctx.R0;
            uint rd19 = ctx.R4 * ctx.R0;
            ctx.R0 = rd19;
            uint rd20 = ctx.R7;
            uint rn14 = 0;
            result = rn14 + rd20;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd20;
            ctx.V = (int)((rd20 ^ result) & (rn14 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33763081u;
            Recomp.PushActiveCall(33763080u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763080u)) return;
            __off_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763072u, 11, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R6 + 30u, (ushort)ctx.R0);
            lit4 = 10;
            // The third component uses the target at R13+26 and the start word at R13+0, and its
            // result goes to R13+48.
            ctx.R1 = Loads.SignedHalfword(ctx.R6 + lit4);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R1 - ctx.R0;
            uint rd21 = ctx.R4 * ctx.R0;
            ctx.R0 = rd21;
            uint rd22 = ctx.R7;
            uint rn15 = 0;
            result = rn15 + rd22;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd22;
            ctx.V = (int)((rd22 ^ result) & (rn15 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33763103u;
            Recomp.PushActiveCall(33763102u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763102u)) return;
            __off_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763072u, 1, true) + CPUTiming.FetchCycles(33763104u, 16, true) + CPUTiming.FetchCycles(33763136u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R6 + 32u, (ushort)ctx.R0);
            // Copies the three results to R13+28..32, so FUN_0203C018 gets them as one contiguous
            // triple.
            ctx.R0 = Loads.Halfword(ctx.R6 + 28u);
            Memory.Write16(ctx.R6 + 12u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            Memory.Write16(ctx.R6 + 14u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 32u);
            Memory.Write16(ctx.R6 + 16u, (ushort)ctx.R0);
            // Read-modify-write of the word at R5+4: it clears the bits in the mask at R13+12
            // (value 1), then ORs in 1. Bit 0 therefore ends up set and the other bits are kept.
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint lit5 = ~ctx.R0;
            ctx.R1 = ctx.R1 & lit5;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R0 = 65u;
            // R0 = R5+260, the triple location read at the start, and R1 = R13+28, the computed
            // triple.
            ctx.R0 = ctx.R0 << 2;
            uint rd23 = ctx.R5;
            uint rd24 = ctx.R0;
            result = rd23 + rd24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd23;
            ctx.V = (int)((rd23 ^ result) & (rd24 ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = (uint)((int)ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800216u, true);
            ctx.R14 = 33763145u;
            Recomp.PushActiveCall(33763144u);
            Funcs.FUN_0203C018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763144u)) return;
            __off_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763136u, 2, true);
            // FUN_020249A8 runs after each triple is handed on, and no registers are set for it
            // here.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33763149u;
            Recomp.PushActiveCall(33763148u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763148u)) return;
            __off_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763136u, 1, true);
            ctx.R4 = ctx.R4 + 1;
            __off_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763136u, 2, true);
            // Emulates cmp R4, R7 followed by ble, a signed less-or-equal test that needs only N,
            // Z and V, so C is not computed. With R7 = 3, the body runs for R4 = 0, 1, 2 and 3,
            // four times. A negative R7 runs it zero times.
            uint rd25 = ctx.R4;
            uint rn16 = ctx.R7;
            result = rd25 - rn16;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.V = (int)((rd25 ^ rn16) & (rd25 ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33763042u, true);
                goto __off_15;
            }
            // The loop exits into __off_22 by fall-through.
            Scheduler.Cycles += CPUTiming.FetchCycles(33763136u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33763156u, true);
            __off_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763136u, 6, true) + CPUTiming.FetchCycles(33763168u, 7, true);
            // Sets bit 0 of the flag word at R5+4 in the same way, with a fixed mask of 1 instead
            // of the frame word.
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = 1;
            lit5 = ~ctx.R0;
            ctx.R1 = ctx.R1 & lit5;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R0 = 65u;
            ctx.R0 = ctx.R0 << 2;
            // R1 = R13+20+2 = R13+22, the target triple, and R0 = R5+260, so the last FUN_0203C018
            // call applies the target itself.
            ctx.R1 = (uint)((int)ctx.R13 + 20);
            ctx.R0 = (uint)((int)ctx.R5 + (int)ctx.R0);
            uint rd26 = ctx.R1;
            uint rd27 = 2;
            result = rd26 + rd27;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < rd26;
            ctx.V = (int)((rd26 ^ result) & (rd27 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800216u, true);
            ctx.R14 = 33763183u;
            Recomp.PushActiveCall(33763182u);
            Funcs.FUN_0203C018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763182u)) return;
            __off_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33763168u, 3, true);
            // FUN_020B2560 is the last call on the object at R13+68, which FUN_020B25C4 set up.
            ctx.R0 = (uint)((int)ctx.R13 + 68);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33763189u;
            Recomp.PushActiveCall(33763188u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33763188u)) return;
            __off_24:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33763168u, 3, true);
            // Returns 0 in R0 with N and Z set to match.
            uint lit6 = 0;
            ctx.N = (int)lit6 < 0;
            ctx.Z = lit6 == 0u;
            ctx.R0 = lit6;
            // Frees the 80-byte frame, then emulates pop {R3-R7, PC}: R3–R7 are restored and the
            // sixth word is the return target.
            ctx.R13 = ctx.R13 + 80u;
            uint address2 = ctx.R13;
            uint address3 = address2;
            ctx.R3 = Memory.Read32(address3);
            ctx.R4 = Memory.Read32(address3 + 4u);
            ctx.R5 = Memory.Read32(address3 + 8u);
            ctx.R6 = Memory.Read32(address3 + 12u);
            ctx.R7 = Memory.Read32(address3 + 16u);
            uint value = Memory.Read32(address3 + 20u);
            // SequentialSaving refunds the discount for the six sequential loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address3, 6, false);
            ctx.R13 = address2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            // A popped value equal to __next is a normal return to the caller, and only the CPSR
            // update below runs.
            if ((value & ~1u) != __next)
            {
                // Targets that are labels in this method are continued locally.
                switch (value & ~1u)
                {
                case 33762956u:
                    goto __off_8;
                
                case 33762984u:
                    goto __off_11;
                
                case 33763012u:
                    goto __off_14;
                
                case 33763042u:
                    goto __off_15;
                
                case 33763150u:
                    goto __off_21;
                
                case 33763156u:
                    goto __off_22;
                
                }
                // The span runs from 33762842 up to 33762842 + 366 = 33763208, the value charged
                // when calling FUN_02032F88. A target inside it with no label raises a JumpError.
                if ((value & ~1u) >= 33762842u && (value & ~1u) - 33762842u < 366u) throw Recomp.JumpError("FUN_02032E18", 33763192u, value);
                // R14 is saved before IndirectJump so that TailJump can use it with __next to
                // continue control toward the caller.
                uint tmp = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, tmp, __next);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address. All other
            // CPSR bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value & 1) << 5, 0xFF);
        }
    }
}
