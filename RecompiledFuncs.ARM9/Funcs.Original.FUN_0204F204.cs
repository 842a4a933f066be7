/*
 * Runs a Thumb routine on the CPU state in ctx and charges instruction fetch, literal load and
 * branch cycles to Scheduler as it goes. It saves R3–R7 and LR in a 24-byte stack frame. It then
 * calls a setup sequence with R0 = 1 and clears the halfword at R4 + 2, with R4 = 0x020FCDEC. Next
 * it walks a chain of helper calls whose R0 results choose a path. Paths that set that halfword to
 * R5 all meet at the call at 0x0204F23E; the others call FUN_0204F124, FUN_0204EDAC or both. Any
 * path not cut short by unwinding repeats the setup calls with R0 = 0, returns 0 and pops the
 * frame.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0204F204(RecompContext ctx)
        {
            NoteEntry(0x0204f204u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell a normal return from a jump elsewhere.
            uint __entryResumeMask = ctx.R14 & 0xfffffffeu;
            // When a resume is pending, each candidate address is tried in order, and the first
            // match jumps to the label just after that call or branch target. Execution then
            // continues mid-routine with the register and stack state already in ctx.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0204f20au)) goto resume_0204f20a;
                if (TakePendingResume(0x0204f212u)) goto resume_0204f212;
                if (TakePendingResume(0x0204f218u)) goto resume_0204f218;
                if (TakePendingResume(0x0204f224u)) goto resume_0204f224;
                if (TakePendingResume(0x0204f22au)) goto resume_0204f22a;
                if (TakePendingResume(0x0204f232u)) goto resume_0204f232;
                if (TakePendingResume(0x0204f236u)) goto resume_0204f236;
                if (TakePendingResume(0x0204f23eu)) goto resume_0204f23e;
                if (TakePendingResume(0x0204f242u)) goto resume_0204f242;
                if (TakePendingResume(0x0204f244u)) goto resume_0204f244;
                if (TakePendingResume(0x0204f24au)) goto resume_0204f24a;
                if (TakePendingResume(0x0204f24eu)) goto resume_0204f24e;
                if (TakePendingResume(0x0204f258u)) goto resume_0204f258;
                if (TakePendingResume(0x0204f262u)) goto resume_0204f262;
                if (TakePendingResume(0x0204f268u)) goto resume_0204f268;
                if (TakePendingResume(0x0204f272u)) goto resume_0204f272;
                if (TakePendingResume(0x0204f276u)) goto resume_0204f276;
                if (TakePendingResume(0x0204f280u)) goto resume_0204f280;
                if (TakePendingResume(0x0204f284u)) goto resume_0204f284;
                if (TakePendingResume(0x0204f28eu)) goto resume_0204f28e;
                if (TakePendingResume(0x0204f290u)) goto resume_0204f290;
                if (TakePendingResume(0x0204f298u)) goto resume_0204f298;
                if (TakePendingResume(0x0204f29cu)) goto resume_0204f29c;
                if (TakePendingResume(0x0204f2a0u)) goto resume_0204f2a0;
                if (TakePendingResume(0x0204f2a6u)) goto resume_0204f2a6;
                if (TakePendingResume(0x0204f2acu)) goto resume_0204f2ac;
                if (TakePendingResume(0x0204f2b2u)) goto resume_0204f2b2;
            }
            // Fetch cycles are charged per 32-byte block. Each call passes the block base and the
            // number of halfword fetches in it.
            Scheduler.Cycles += FetchCycles(0x0204f200u, 3, thumb: true);
            NoteBlock(ctx, 0x0204f204u);
            // Scheduled events run at block starts once the cycle count reaches the next event
            // time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0204f204u);
            uint sp0 = ctx.R13;
            // Emulates a push of {R3–R7, LR}: six words at descending offsets from the new stack
            // pointer. The popped LR later becomes the return PC.
            uint sp = unchecked(ctx.R13 - 24u);
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            // Subtracted because the six stores are sequential accesses, which cost less than the
            // per-access charges.
            Scheduler.Cycles -= SequentialSaving(sp, 6, true);
            ctx.R13 = unchecked(sp0 - 24u);
            Scheduler.Cycles += JumpCycles(0x020a532cu, thumb: true);
            // The return address carries bit 0 set to mark Thumb state. PushActiveCall records the
            // even address, which is also the resume label used below.
            ctx.R14 = 0x0204f20bu;
            PushActiveCall(0x0204f20au);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If the callee left the runtime unwinding, execution continues at the label only when
            // TryResumeAt accepts this address; otherwise the method returns at once so the unwind
            // reaches outer frames.
            if (IsUnwinding && !TryResumeAt(0x0204f20au)) return;
        resume_0204f20a:
            Scheduler.Cycles += FetchCycles(0x0204f200u, 4, thumb: true);
            ctx.R0 = 1u;
            // A move of an immediate sets only N and Z; C and V keep their previous values.
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            // R5 keeps this 1; later paths store its low half into the halfword at R4 + 2.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += JumpCycles(0x0205c7b4, thumb: true);
            ctx.R14 = 0x0204f213u;
            PushActiveCall(0x0204f212u);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f212u)) return;
        resume_0204f212:
            Scheduler.Cycles += FetchCycles(0x0204f200u, 3, thumb: true);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            Scheduler.Cycles += JumpCycles(0x0205c264, thumb: true);
            ctx.R14 = 0x0204f219u;
            PushActiveCall(0x0204f218u);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f218u)) return;
        resume_0204f218:
            Scheduler.Cycles += FetchCycles(0x0204f200u, 4, thumb: true) + FetchCycles(0x0204f220u, 2, thumb: true);
            // The literal word is charged as a data read, and its value is written straight into
            // R4.
            Scheduler.Cycles += ReadWordCycles(0x0204f2b8u);
            ctx.R4 = 0x020fcdecu;
            ctx.R7 = 0u;
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            // Clears the halfword at 0x020FCDEE before the checks below; R7 is 0 here.
            Memory.Write16(ctx.R4 + (uint)(int)2, (ushort)ctx.R7);
            Scheduler.Cycles += JumpCycles(0x0205c264, thumb: true);
            ctx.R14 = 0x0204f225u;
            PushActiveCall(0x0204f224u);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f224u)) return;
        resume_0204f224:
            Scheduler.Cycles += FetchCycles(0x0204f220u, 3, thumb: true);
            // Subtracts 1 from R7 with full flags. With R7 = 0 this gives 0xFFFFFFFF, with N = 1,
            // Z = 0, C = 0 (0 is not >= 1) and V = 0. That value is passed in R0 to FUN_0203D4A0.
            uint rd2 = ctx.R7;
            uint rs2 = 1u;
            uint res2 = rd2 - rs2;
            ctx.N = (int)res2 < 0; ctx.Z = (res2 == 0); ctx.C = rd2 >= rs2;
            ctx.V = (int)((rd2 ^ rs2) & (rd2 ^ res2)) < 0;
            ctx.R0 = res2;
            Scheduler.Cycles += JumpCycles(0x0203d4a0, thumb: true);
            ctx.R14 = 0x0204f22bu;
            PushActiveCall(0x0204f22au);
            Funcs.FUN_0203D4A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f22au)) return;
        resume_0204f22a:
            Scheduler.Cycles += FetchCycles(0x0204f220u, 4, thumb: true);
            // Adds 0 to R0 to copy it into R6. The sum equals the operand, so C and V always come
            // out 0. R6 is tested for zero at 0x0204F258.
            uint rs3 = ctx.R0;
            bool carryIn3 = false;
            uint rd3 = rs3 + (carryIn3 ? 1u : 0u);
            ctx.N = (int)rd3 < 0; ctx.Z = (rd3 == 0);
            ctx.C = rd3 < rs3;
            ctx.V = (int)((rs3 ^ rd3) & ((carryIn3 ? 1u : 0u) ^ rd3)) < 0;
            ctx.R6 = rd3;
            Scheduler.Cycles += ReadWordCycles(0x0204f2bcu);
            ctx.R0 = 0xe35f767au;
            Scheduler.Cycles += JumpCycles(0x0203c160, thumb: true);
            ctx.R14 = 0x0204f233u;
            PushActiveCall(0x0204f232u);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f232u)) return;
        resume_0204f232:
            Scheduler.Cycles += FetchCycles(0x0204f220u, 2, thumb: true);
            Scheduler.Cycles += JumpCycles(0x0203c2f8, thumb: true);
            ctx.R14 = 0x0204f237u;
            PushActiveCall(0x0204f236u);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f236u)) return;
        resume_0204f236:
            Scheduler.Cycles += FetchCycles(0x0204f220u, 2, thumb: true);
            // Compares the FUN_0203C2F8 result with 2. Any other value jumps to 0x0204F244; equal
            // falls through to store R5 into the halfword and make the call at 0x0204F23E.
            uint rd4 = ctx.R0;
            uint rs4 = 2u;
            uint res4 = rd4 - rs4;
            ctx.N = (int)res4 < 0; ctx.Z = (res4 == 0); ctx.C = rd4 >= rs4;
            ctx.V = (int)((rd4 ^ rs4) & (rd4 ^ res4)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x0204f244u, thumb: true); goto resume_0204f244; }
            Scheduler.Cycles += FetchCycles(0x0204f220u, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x0204f2c0u);
            ctx.R0 = 0x0d511756u;
            Memory.Write16(ctx.R4 + (uint)(int)2, (ushort)ctx.R5);
        // Shared join point: the fall-through above and three branches below load a different
        // constant into R0 and come here. It starts a new block, so events are checked again.
        resume_0204f23e:
            Scheduler.Cycles += FetchCycles(0x0204f220u, 1, thumb: true) + FetchCycles(0x0204f240u, 1, thumb: true);
            NoteBlock(ctx, 0x0204f23eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0204f23eu);
            Scheduler.Cycles += JumpCycles(0x0203c0d8, thumb: true);
            ctx.R14 = 0x0204f243u;
            PushActiveCall(0x0204f242u);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f242u)) return;
        resume_0204f242:
            Scheduler.Cycles += FetchCycles(0x0204f240u, 1, thumb: true);
            // After the call at 0x0204F23E, every path skips to the closing sequence at
            // 0x0204F2A0.
            Scheduler.Cycles += JumpCycles(0x0204f2a0u, thumb: true);
            goto resume_0204f2a0;
        resume_0204f244:
            Scheduler.Cycles += FetchCycles(0x0204f240u, 3, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x0204f2c4u);
            ctx.R0 = 0x7a5627c0u;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, thumb: true);
            ctx.R14 = 0x0204f24bu;
            PushActiveCall(0x0204f24au);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f24au)) return;
        resume_0204f24a:
            Scheduler.Cycles += FetchCycles(0x0204f240u, 2, thumb: true);
            Scheduler.Cycles += JumpCycles(0x0203d358, thumb: true);
            ctx.R14 = 0x0204f24fu;
            PushActiveCall(0x0204f24eu);
            Funcs.FUN_0203D358(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f24eu)) return;
        resume_0204f24e:
            Scheduler.Cycles += FetchCycles(0x0204f240u, 2, thumb: true);
            // A zero result from FUN_0203D358 stores R5 into the halfword and takes the call at
            // 0x0204F23E with its own R0 constant; any nonzero result goes on to test R6.
            uint rd5 = ctx.R0;
            uint rs5 = 0u;
            uint res5 = rd5 - rs5;
            ctx.N = (int)res5 < 0; ctx.Z = (res5 == 0); ctx.C = rd5 >= rs5;
            ctx.V = (int)((rd5 ^ rs5) & (rd5 ^ res5)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204f258u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204f240u, 3, thumb: true);
                Memory.Write16(ctx.R4 + (uint)(int)2, (ushort)ctx.R5);
                Scheduler.Cycles += ReadWordCycles(0x0204f2c8u);
                ctx.R0 = 0x933582f5u;
                Scheduler.Cycles += JumpCycles(0x0204f23eu, thumb: true);
                goto resume_0204f23e;
            }
        resume_0204f258:
            Scheduler.Cycles += FetchCycles(0x0204f240u, 2, thumb: true);
            // Tests the value saved in R6 from FUN_0203D4A0. Zero again stores R5 and joins
            // 0x0204F23E; nonzero continues at 0x0204F262.
            uint rd8 = ctx.R6;
            uint rs8 = 0u;
            uint res8 = rd8 - rs8;
            ctx.N = (int)res8 < 0; ctx.Z = (res8 == 0); ctx.C = rd8 >= rs8;
            ctx.V = (int)((rd8 ^ rs8) & (rd8 ^ res8)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204f262u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204f240u, 2, thumb: true) + FetchCycles(0x0204f260u, 1, thumb: true);
                Memory.Write16(ctx.R4 + (uint)(int)2, (ushort)ctx.R5);
                Scheduler.Cycles += ReadWordCycles(0x0204f2ccu);
                ctx.R0 = 0xe432b263u;
                Scheduler.Cycles += JumpCycles(0x0204f23eu, thumb: true);
                goto resume_0204f23e;
            }
        resume_0204f262:
            Scheduler.Cycles += FetchCycles(0x0204f260u, 3, thumb: true);
            // Copies R7 (0 when set above) into R0 by adding 0, so C and V are 0. That value is
            // the argument to FUN_0203D608.
            uint rs9 = ctx.R7;
            bool carryIn9 = false;
            uint rd9 = rs9 + (carryIn9 ? 1u : 0u);
            ctx.N = (int)rd9 < 0; ctx.Z = (rd9 == 0);
            ctx.C = rd9 < rs9;
            ctx.V = (int)((rs9 ^ rd9) & ((carryIn9 ? 1u : 0u) ^ rd9)) < 0;
            ctx.R0 = rd9;
            Scheduler.Cycles += JumpCycles(0x0203d608, thumb: true);
            ctx.R14 = 0x0204f269u;
            PushActiveCall(0x0204f268u);
            Funcs.FUN_0203D608(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f268u)) return;
        resume_0204f268:
            Scheduler.Cycles += FetchCycles(0x0204f260u, 2, thumb: true);
            uint rd10 = ctx.R0;
            uint rs10 = 0u;
            uint res10 = rd10 - rs10;
            ctx.N = (int)res10 < 0; ctx.Z = (res10 == 0); ctx.C = rd10 >= rs10;
            ctx.V = (int)((rd10 ^ rs10) & (rd10 ^ res10)) < 0;
            // A zero result skips both paired calls and goes straight to 0x0204F290.
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0204f290u, thumb: true); goto resume_0204f290; }
            Scheduler.Cycles += FetchCycles(0x0204f260u, 3, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x0204f2d0u);
            ctx.R0 = 0x7d3be3d9u;
            Scheduler.Cycles += JumpCycles(0x0203c160, thumb: true);
            ctx.R14 = 0x0204f273u;
            PushActiveCall(0x0204f272u);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f272u)) return;
        resume_0204f272:
            Scheduler.Cycles += FetchCycles(0x0204f260u, 2, thumb: true);
            Scheduler.Cycles += JumpCycles(0x0203c2f8, thumb: true);
            ctx.R14 = 0x0204f277u;
            PushActiveCall(0x0204f276u);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f276u)) return;
        resume_0204f276:
            Scheduler.Cycles += FetchCycles(0x0204f260u, 2, thumb: true);
            // The first paired check needs exactly 2 to continue. Any other value goes to
            // 0x0204F290, which calls FUN_0204F124.
            uint rd11 = ctx.R0;
            uint rs11 = 2u;
            uint res11 = rd11 - rs11;
            ctx.N = (int)res11 < 0; ctx.Z = (res11 == 0); ctx.C = rd11 >= rs11;
            ctx.V = (int)((rd11 ^ rs11) & (rd11 ^ res11)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x0204f290u, thumb: true); goto resume_0204f290; }
            Scheduler.Cycles += FetchCycles(0x0204f260u, 3, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x0204f2d4u);
            ctx.R0 = 0x0a3cd34fu;
            Scheduler.Cycles += JumpCycles(0x0203c160, thumb: true);
            ctx.R14 = 0x0204f281u;
            PushActiveCall(0x0204f280u);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f280u)) return;
        resume_0204f280:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 2, thumb: true);
            Scheduler.Cycles += JumpCycles(0x0203c2f8, thumb: true);
            ctx.R14 = 0x0204f285u;
            PushActiveCall(0x0204f284u);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f284u)) return;
        resume_0204f284:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 2, thumb: true);
            // The second paired check: a result other than 2 goes through 0x0204F28E to the
            // FUN_0204EDAC call and skips FUN_0204F124. A result of 2 stores R5 and joins
            // 0x0204F23E.
            uint rd12 = ctx.R0;
            uint rs12 = 2u;
            uint res12 = rd12 - rs12;
            ctx.N = (int)res12 < 0; ctx.Z = (res12 == 0); ctx.C = rd12 >= rs12;
            ctx.V = (int)((rd12 ^ rs12) & (rd12 ^ res12)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204f28eu, thumb: true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204f280u, 3, thumb: true);
                Memory.Write16(ctx.R4 + (uint)(int)2, (ushort)ctx.R5);
                Scheduler.Cycles += ReadWordCycles(0x0204f2d8u);
                ctx.R0 = 0x9a83cedeu;
                Scheduler.Cycles += JumpCycles(0x0204f23eu, thumb: true);
                goto resume_0204f23e;
            }
        resume_0204f28e:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 1, thumb: true);
            Scheduler.Cycles += JumpCycles(0x0204f29cu, thumb: true);
            goto resume_0204f29c;
        resume_0204f290:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 4, thumb: true);
            // Emulates a move-not of 0, so R0 becomes 0xFFFFFFFF with N = 1 and Z = 0 as the
            // argument to FUN_0204F124.
            ctx.R0 = 0u;
            uint rd6 = ~ctx.R0;
            ctx.N = (int)rd6 < 0; ctx.Z = (rd6 == 0);
            ctx.R0 = rd6;
            Scheduler.Cycles += JumpCycles(0x0204f124, thumb: true);
            ctx.R14 = 0x0204f299u;
            PushActiveCall(0x0204f298u);
            Funcs.FUN_0204F124(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f298u)) return;
        resume_0204f298:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 2, thumb: true);
            // A nonzero result from FUN_0204F124 skips FUN_0204EDAC; zero falls through to call
            // it.
            uint rd7 = ctx.R0;
            uint rs6 = 0u;
            uint res6 = rd7 - rs6;
            ctx.N = (int)res6 < 0; ctx.Z = (res6 == 0); ctx.C = rd7 >= rs6;
            ctx.V = (int)((rd7 ^ rs6) & (rd7 ^ res6)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x0204f2a0u, thumb: true); goto resume_0204f2a0; }
        resume_0204f29c:
            Scheduler.Cycles += FetchCycles(0x0204f280u, 2, thumb: true) + JumpCycles(0x0204edac, thumb: true);
            ctx.R14 = 0x0204f2a1u;
            PushActiveCall(0x0204f2a0u);
            Funcs.FUN_0204EDAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f2a0u)) return;
        resume_0204f2a0:
            Scheduler.Cycles += FetchCycles(0x0204f2a0u, 3, thumb: true) + JumpCycles(0x0205c7b4, thumb: true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            ctx.R14 = 0x0204f2a7u;
            PushActiveCall(0x0204f2a6u);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f2a6u)) return;
        resume_0204f2a6:
            Scheduler.Cycles += FetchCycles(0x0204f2a0u, 3, thumb: true) + JumpCycles(0x0205c264, thumb: true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            ctx.R14 = 0x0204f2adu;
            PushActiveCall(0x0204f2acu);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f2acu)) return;
        resume_0204f2ac:
            Scheduler.Cycles += FetchCycles(0x0204f2a0u, 3, thumb: true) + JumpCycles(0x0205c264, thumb: true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            ctx.R14 = 0x0204f2b3u;
            PushActiveCall(0x0204f2b2u);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204f2b2u)) return;
        resume_0204f2b2:
            Scheduler.Cycles += (1 + FetchCycles(0x0204f2a0u, 2, thumb: true));
            // Sets the routine's return value to 0.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = (ctx.R0 == 0);
            // Emulates a pop of {R3–R7, PC}, reading the six words in the same order they were
            // stored and raising the stack pointer by 24.
            uint base7 = ctx.R13;
            uint addr7 = base7;
            ctx.R3 = Memory.Read32(addr7);
            ctx.R4 = Memory.Read32(addr7 + 4);
            ctx.R5 = Memory.Read32(addr7 + 8);
            ctx.R6 = Memory.Read32(addr7 + 12);
            ctx.R7 = Memory.Read32(addr7 + 16);
            uint loadPC7 = Memory.Read32(addr7 + 20);
            Scheduler.Cycles -= SequentialSaving(addr7, 6, false);
            ctx.R13 = unchecked(base7 + 24u);
            Scheduler.Cycles += JumpCycles(loadPC7, thumb: (loadPC7 & 1) != 0);
            // A popped PC equal to the entry return address is a plain return. Any other target is
            // first matched against this routine's own labels.
            if ((loadPC7 & 0xfffffffeu) != __entryResumeMask)
            {
                uint targetSwitch;
                switch (loadPC7 & 0xfffffffeu)
                {
                    case 0x0204f23e: goto resume_0204f23e;
                    case 0x0204f244: goto resume_0204f244;
                    case 0x0204f258: goto resume_0204f258;
                    case 0x0204f262: goto resume_0204f262;
                    case 0x0204f28e: goto resume_0204f28e;
                    case 0x0204f290: goto resume_0204f290;
                    case 0x0204f29c: goto resume_0204f29c;
                    case 0x0204f2a0: goto resume_0204f2a0;
                    default: break;
                }
                // Unsigned range check: the subtraction wraps addresses below 0x0204F206 to large
                // values, so only targets from 0x0204F206 up to 0x0204F2DB throw. For example,
                // 0x0204F250 gives 0x4A < 0xD6 and throws, while 0x0204F200 gives 0xFFFFFFFA and
                // does not.
                if ((loadPC7 & 0xfffffffeu) - (uint)(int)0x0204f206 < 0xd6u) throw JumpError("FUN_0204F204", 0x0204f2b4, loadPC7);
                // Targets outside the routine run through IndirectJump. TailJump then receives the
                // current R14 and the entry mask.
                targetSwitch = ctx.R14;
                IndirectJump(ctx, loadPC7);
                TailJump(ctx, targetSwitch, __entryResumeMask);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5). The 0xff mask limits
            // the write to the control byte.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((loadPC7 & 1u) << 5), 0x000000ff);
        }
    }
}
