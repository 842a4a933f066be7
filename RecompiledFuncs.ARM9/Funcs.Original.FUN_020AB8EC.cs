/*
 * Checks that the word at R1 equals a fixed constant and returns 0xFFFFFFFF in R0 if it does not.
 * On a match it builds an 8-byte local at the stack top and passes it in R2 to FUN_020AC2EC, with
 * R0 taken from offset 8 of the incoming R0 pointer, then calls FUN_020A414C on the same local. A
 * nonzero result from the first call makes the function return the local's second word, while a
 * zero result returns R5 minus one. Each of the three epilogues pops the six registers pushed on
 * entry from emulated stack memory, and each call site registers a resume point so a run can
 * re-enter after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020ab8ec
        public static void FUN_020AB8EC(RecompContext ctx)
        {
            NoteEntry(34257132u);
            uint returnAddr = ctx.R14 & 0xfffffffeu;
            // Each resume address is the decimal form of the label it selects, and these entries
            // skip the prologue, so they depend on the frame already stored at R13 in emulated
            // memory and on the registers held in ctx.
            if (HasPendingResume)
            {
                if (TakePendingResume(34257148u))
                {
                    goto L_020ab8fc;
                }
                if (TakePendingResume(34257166u))
                {
                    goto L_020ab90e;
                }
                if (TakePendingResume(34257178u))
                {
                    goto L_020ab91a;
                }
                if (TakePendingResume(34257182u))
                {
                    goto L_020ab91e;
                }
                if (TakePendingResume(34257188u))
                {
                    goto L_020ab924;
                }
            }

            Cycles += FetchCycles(0x020ab8e0, 5, true);
            NoteBlock(ctx, 34257132u); // 020ab8ec

            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 34257132u);
            }
            {
                // Pushes R1 to R5 and the link register with the lowest register at the lowest
                // address, the same order the epilogues read them back; the saved R14 slot later
                // serves as the return target.
                uint v = ctx.R13; uint eo = v - 24u;
                Write32(eo, ctx.R1);
                Write32(eo + 4u, ctx.R2);
                Write32(eo + 8u, ctx.R3);
                Write32(eo + 12u, ctx.R4);
                Write32(eo + 16u, ctx.R5);
                Write32(eo + 20u, ctx.R14);
                Cycles -= SequentialSaving(eo, 6, true);
                ctx.R13 = v - 24u;
            }

            ctx.R3 = Word(ctx.R1);
            Cycles += ReadWordCycles(34257192u);
            ctx.R2 = 134217744u;

            {
                // Only the flags are kept, and Z alone decides whether the main path at 0x020ab8fc
                // runs.
                uint op1 = ctx.R3; uint op2 = ctx.R2; uint v = (op1 - op2); ctx.Z = v == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ v)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34257148u, true);
            }
            else // 020ab8f4
            {
                Cycles += 1L + FetchCycles(0x020ab8e0, 3, true);
                ctx.R0 = 0u;

                {
                    // Inverting zero yields 0xFFFFFFFF as the result for a mismatched word.
                    uint v = unchecked(~ctx.R0);
                    ctx.N = (int)(v) < 0; ctx.Z = v == 0; ctx.R0 = v;
                }

                uint target;
                {
                    uint sp = ctx.R13; uint sp2 = sp;
                    // The saved link value is loaded into a local target rather than a register,
                    // so ctx.R14 keeps its current value.
                    ctx.R1 = Read32(sp2);
                    ctx.R2 = Read32(sp2 + 4u);
                    ctx.R3 = Read32(sp2 + 8u);
                    ctx.R4 = Read32(sp2 + 12u);
                    ctx.R5 = Read32(sp2 + 16u);
                    target = Read32(sp2 + 20u);
                    Cycles -= SequentialSaving(sp2, 6, false); ctx.R13 = sp + 24u;
                }

                Cycles += JumpCycles(target, (target & 1u) != 0u);
                // Bit 0 is cleared on both sides so the Thumb marker is ignored; a target equal to
                // the caller's return address simply returns, a known label continues inside this
                // method, and any other address goes through the range check below.
                if ((target & 0xfffffffeu) != returnAddr)
                {
                    switch (target & 0xfffffffeu)
                    {
                        case 0x020ab8fcu: goto L_020ab8fc;
                        case 0x020ab91eu: goto L_020ab91e;
                    }

                    // For example, 0x020ab8ec minus 0x020ab8ee wraps to 0xFFFFFFFE and is
                    // dispatched normally, while 0x020ab900 gives 0x12 and throws.
                    if ((target & 0xfffffffeu) - 0x020ab8ee < 0x42u)
                    {
                        throw JumpError("FUN_020AB8EC", 34257146u, target);
                    }

                    uint r14 = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, r14, returnAddr);
                }

                // CPSR bit 5 is the ARM Thumb flag, so the state after return follows bit 0 of the
                // popped address.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (target & 0x1u) << 5, 255);
                return;
            }

            L_020ab8fc: // 020ab8fc <- 020ab8ec
            Cycles += FetchCycles(0x020ab8e0, 2, true) + FetchCycles(0x020ab900, 7, true);
            Cycles += ReadWordCycles(34257196u);
            // The local's two words land in the slots that hold the saved R1 and R2, so every
            // later epilogue loads this constant into R1 and the local's second word into R2
            // instead of their entry values.
            ctx.R2 = 16777217u;
            ctx.R5 = 0u;
            Write32(ctx.R13, ctx.R2);
            Write32(ctx.R13 + 4u, ctx.R5);
            ctx.R4 = ctx.R13;
            // R1 still holds the original pointer argument, and R2 receives the local's address
            // just below.
            ctx.R0 = Word(ctx.R0 + 8u);
            {
                uint op1 = ctx.R4; uint op2 = 0; uint v = (op1 + op2); ctx.N = (int)(v) < 0;ctx.Z = v == 0; ctx.C = v < op1; ctx.V = (int)((op1 ^ v) & (op2 ^ v)) < 0;ctx.R2 = v;
            }

            Cycles += JumpCycles(34259692u, true);
            // The return address is the resume label with bit 0 set, so the callee comes back in
            // Thumb state.
            ctx.R14 = 34257167u;
            PushActiveCall(0x020ab90e);
            FUN_020AC2EC(ctx);
            PopActiveCall();
            // During an unwind that does not resume here, the method returns at once without its
            // epilogue, leaving the frame on the emulated stack.
            if (IsUnwinding && !TryResumeAt(0x020ab90e))
            {
                return;
            }

            L_020ab90e: // 020ab90e <- 020ab8fc
            Cycles += FetchCycles(0x020ab900, 2, true);
            {
                // Only Z is updated; a zero result skips reading the local's second word.
                uint op1 = ctx.R0; ctx.Z = op1 == 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34257182u, true);
                goto L_020ab91e;
            }

            Cycles += FetchCycles(0x020ab900, 4, true);
            // Reads back the local's second word, zero as stored above unless the call changed it,
            // and keeps it in R5 across the next call as the return value.
            ctx.R5 = Word(ctx.R13 + 4u);
            {
                // R0 receives the local's address from R4, the same argument FUN_020A414C gets on
                // the other path.
                uint op1 = ctx.R4; uint op2 = 0; uint v = (op1 + op2);
                ctx.N = (int)(v) < 0; ctx.Z = v == 0;
                ctx.C = v < op1; ctx.V = (int)((op1 ^ v) & (op2 ^ v)) < 0; ctx.R0 = v;
            }

            Cycles += JumpCycles(34226508u, true);
            ctx.R14 = 34257179u;
            PushActiveCall(0x020ab91a);
            FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ab91a))
            {
                return;
            }

            L_020ab91a: // 020ab91a <- 020ab90e
            Cycles += 1L + FetchCycles(0x020ab900, 2, true);
            {
                // The return value is R5, the word read back from the local.
                uint op1 = ctx.R5; uint op2 = 0; uint v = (op1 + op2);
                ctx.N = (int)(v) < 0; ctx.Z = v == 0;
                ctx.C = v < op1; ctx.V = (int)((op1 ^ v) & (op2 ^ v)) < 0; ctx.R0 = v;
            }

            uint target2;
            {
                uint sp = ctx.R13;
                uint sp_2 = sp;
                ctx.R1 = Read32(sp_2);
                ctx.R2 = Read32(sp_2 + 4u);
                ctx.R3 = Read32(sp_2 + 8u);
                ctx.R4 = Read32(sp_2 + 12u);
                ctx.R5 = Read32(sp_2 + 16u);
                target2 = Read32(sp_2 + 20u); Cycles -= SequentialSaving(sp_2, 6, false);
                ctx.R13 = sp + 24u;
            }

            Cycles += JumpCycles(target2, (target2 & 1u) != 0u);
            if ((target2 & 0xfffffffeu) != returnAddr)
            {
                switch (target2 & 0xfffffffeu)
                {
                    case 0x020ab8fcu: goto L_020ab8fc;
                    case 0x020ab91eu: goto L_020ab91e;
                }

                // Same range check as the first exit, reporting this exit's address.
                if ((target2 & 0xfffffffeu) - 0x020ab8ee < 0x42u)
                {
                    throw JumpError("FUN_020AB8EC", 34257180u, target2);
                }

                uint r14 = ctx.R14;
                IndirectJump(ctx, target2);
                TailJump(ctx, r14, returnAddr);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (target2 & 0x1u) << 5, 255);
            return;

            L_020ab91e: // 020ab91e <- 020ab90e
            Cycles += FetchCycles(0x020ab900, 1, true) + FetchCycles(0x020ab920, 2, true);
            {
                // R4 still holds the local's address, so the same buffer goes to FUN_020A414C
                // here.
                uint op1 = ctx.R4; uint op2 = 0; uint v = (op1 + op2);
                ctx.N = (int)(v) < 0; ctx.Z = v == 0;
                ctx.C = v < op1; ctx.V = (int)((op1 ^ v) & (op2 ^ v)) < 0; ctx.R0 = v;
            }

            Cycles += JumpCycles(34226508u, true);
            ctx.R14 = 34257189u;
            PushActiveCall(0x020ab924);
            FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ab924))
            {
                return;
            }

            L_020ab924: // 020ab924 <- 020ab91e
            Cycles += 1L + FetchCycles(0x020ab920, 2, true);
            {
                // R5 is not reloaded on this path, so if it still holds the zero set before the
                // first call the result wraps to 0xFFFFFFFF.
                uint op1 = ctx.R5; uint op2 = 1u; uint v = (op1 - op2);
                ctx.N = (int)(v) < 0; ctx.Z = v == 0;
                ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ v)) < 0; ctx.R0 = v;
            }

            uint target3;
            {
                uint sp = ctx.R13;
                uint sp_2 = sp;
                ctx.R1 = Read32(sp_2);
                ctx.R2 = Read32(sp_2 + 4u);
                ctx.R3 = Read32(sp_2 + 8u);
                ctx.R4 = Read32(sp_2 + 12u);
                ctx.R5 = Read32(sp_2 + 16u);
                target3 = Read32(sp_2 + 20u); Cycles -= SequentialSaving(sp_2, 6, false);
                ctx.R13 = sp + 24u;
            }

            Cycles += JumpCycles(target3, (target3 & 1u) != 0u);
            if ((target3 & 0xfffffffeu) != returnAddr)
            {
                switch (target3 & 0xfffffffeu)
                {
                    case 0x020ab8fcu: goto L_020ab8fc;
                    case 0x020ab91eu: goto L_020ab91e;
                }

                // Same range check again, reporting this exit's address in the error.
                if ((target3 & 0xfffffffeu) - 0x020ab8ee < 0x42u)
                {
                    throw JumpError("FUN_020AB8EC", 34257190u, target3);
                }

                uint r14 = ctx.R14;
                IndirectJump(ctx, target3);
                TailJump(ctx, r14, returnAddr);
            }

            // The Thumb flag is taken from bit 0 of the popped target, as on the other two exits.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (target3 & 0x1u) << 5, 255);
        }
    }
}
