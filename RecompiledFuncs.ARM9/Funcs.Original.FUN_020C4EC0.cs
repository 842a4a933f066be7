namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C4EC0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34361024u);
            uint _rtgt = ctx.R14 & 0xFFFFFFFEu;
            // Each pending-resume address maps to one internal block. Entering there skips the
            // prologue, so the pushed frame and registers must already be in ctx.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361032u))
                {
                    goto _over_L0;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361068u))
                {
                    goto _over_L1;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361076u))
                {
                    goto _over_L2;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361084u))
                {
                    goto _over_L3;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361112u))
                {
                    goto _over_L4;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361024u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361024u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361024u);
            }

            {
                // Saves R4, R5, R6 and LR in a 16-byte frame, with the lowest register at the
                // lowest address.
                uint _ab = ctx.R13;
                uint _ad0 = _ab - 16u;
                NTRModern.ARM9.Memory.Write32(_ad0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_ad0 + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_ad0 + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_ad0 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ad0, 4, isWrite: true);
                ctx.R13 = (ctx.R13 - 16u);
            }

            {
                // Adding zero copies R0 into R4 while setting flags. R4 keeps the object pointer
                // across the call below.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                ctx.R4 = _r;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357496u, true);
            // The link register gets the return point 34361032 with bit 0 set, and the call is
            // bracketed by PushActiveCall and PopActiveCall. If the callee unwinds and TryResumeAt
            // cannot resume at 34361032, this function returns at once.
            ctx.R14 = 34361033u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34361032u);
            Funcs.FUN_020C40F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34361032u))
            {
                return;
            }

            _over_L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361024u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361120u);
            // Sets up fields on the object in R4: one constant at offset 0, zero at 104, a second
            // constant at 24, and zero at 132, the word that FUN_020C4E9C later sets to 1.
            ctx.R0 = 34657224u;
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361124u);
            ctx.R0 = 34657272u;
            NTRModern.ARM9.Memory.Write32((ctx.R4 + 104u), ctx.R1);
            NTRModern.ARM9.Memory.Write32((ctx.R4 + 24u), ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361128u);
            ctx.R0 = 35303560u;
            ctx.R5 = 0u;
            // The word at 35303560 is incremented before any slot is looked for, so it rises
            // whether or not the search finds a free slot.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361132u);
            ctx.R3 = 35303644u;
            ctx.R1 = ctx.R1 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // The word at 35303564 is the search start index. R6 keeps it to detect a full wrap,
            // and R5 holds the 0 used on wraparound.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0 + 4u));
            ctx.R6 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361084u, true);
            goto _over_L3;
            _over_L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361068u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361068u);
            }

            // The slot is occupied, so the index advances and wraps to 0 (R5) when it reaches 237.
            // For example, from 236 R0 becomes 237, the signed test fails and R0 is reset to 0.
            ctx.R0 = ctx.R0 + 1u;
            {
                uint _a = ctx.R0;
                uint _b = 237u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }

            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361076u, true);
                goto _over_L2;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 1, true);
            ctx.R0 = ctx.R5;
            _over_L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 2, true);
            {

                // Only Z is computed here. If the index is back at the start value in R6, every
                // slot has been checked and none was free.
                uint _r = ctx.R0 - ctx.R6;
                ctx.Z = _r == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361084u, true);
                    goto _over_L3;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 2, true);
            {
                // With no free slot, R0 returns the object pointer and the frame is popped; the
                // slot table and start index are left unchanged.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                ctx.R0 = _r;
            }

            {
                uint _sp = ctx.R13;
                uint _ld = _sp;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_ld);
                ctx.R5 = NTRModern.ARM9.Memory.Read32((_ld + 4u));
                ctx.R6 = NTRModern.ARM9.Memory.Read32((_ld + 8u));
                uint _tmp = NTRModern.ARM9.Memory.Read32((_ld + 12u));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ld, 4, isWrite: false);
                ctx.R13 = (_sp + 16u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0u);
                // This exit dispatches like the other one. Known block addresses re-enter the
                // search, other in-range addresses raise JumpError, and outside ones are followed
                // as an indirect jump.
                if ((_tmp & 0xFFFFFFFEu) != _rtgt)
                {
                    switch (_tmp & 0xFFFFFFFEu)
                    {
                        case 34361068u:
                        {
                            goto _over_L1;
                        }

                        case 34361076u:
                        {
                            goto _over_L2;
                        }

                        case 34361084u:
                        {
                            goto _over_L3;
                        }

                        case 34361112u:
                        {
                            goto _over_L4;
                        }
                    }

                    if ((_tmp & 0xFFFFFFFEu) - 34361026u < 110u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4EC0", 34361082u, _tmp);
                    }
                    else
                    {
                        uint _icd = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _icd, _rtgt);
                    }
                }

                // The Thumb bit is taken from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_tmp & 1u) << 5), 255);
                return;
            }

            _over_L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361056u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34361088u, 2, true);
            // Search step: the slot at index R0 is read through byte offset R0 times 4. A non-zero
            // slot sends control to the advance-and-wrap block.
            ctx.R2 = ctx.R0 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R3 + ctx.R2));
            {
                uint _b = ctx.R1;
                ctx.Z = _b == 0u;
            }

            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361068u, true);
                goto _over_L1;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361088u, 9, true);
            // A free slot was found. The object pointer is stored in it, and index plus 19 goes
            // into the byte at object offset 136 (index 5 stores 24). R0 then moves to the next
            // index to become the saved start.
            NTRModern.ARM9.Memory.Write32((ctx.R3 + ctx.R2), ctx.R4);
            ctx.R2 = ctx.R0;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R2 + 19u;
            ctx.R1 = ctx.R1 + 136u;
            ctx.R0 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R2);
            {
                uint _a = ctx.R0;
                uint _b = 237u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }

            // The next start index wraps to 0 when it reaches 237, so a registration in slot 236
            // leaves 0 for the following search.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361112u, true);
                goto _over_L4;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361088u, 1, true);
            ctx.R0 = 0u;
            _over_L4:
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34361088u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361128u);
                ctx.R1 = 35303560u;
                // Saves the next search start at 35303564 for the following call, then returns the
                // object pointer in R0.
                NTRModern.ARM9.Memory.Write32((ctx.R1 + 4u), ctx.R0);
                {
                    uint _a = ctx.R4;
                    uint _b = 0u;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _a;
                    ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                    ctx.R0 = _r;
                }

                uint _tmp;
                {
                    uint _sp = ctx.R13;
                    uint _ld = _sp;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_ld);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32((_ld + 4u));
                    ctx.R6 = NTRModern.ARM9.Memory.Read32((_ld + 8u));
                    _tmp = NTRModern.ARM9.Memory.Read32((_ld + 12u));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ld, 4, isWrite: false);
                    ctx.R13 = (_sp + 16u);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0u);
                    if ((_tmp & 0xFFFFFFFEu) != _rtgt)
                    {
                        switch (_tmp & 0xFFFFFFFEu)
                        {
                            case 34361068u:
                            {
                                goto _over_L1;
                            }

                            case 34361076u:
                            {
                                goto _over_L2;
                            }

                            case 34361084u:
                            {
                                goto _over_L3;
                            }

                            case 34361112u:
                            {
                                goto _over_L4;
                            }
                        }

                        if ((_tmp & 0xFFFFFFFEu) - 34361026u < 110u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4EC0", 34361118u, _tmp);
                        }
                        else
                        {
                            uint _icd = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, _icd, _rtgt);
                        }
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_tmp & 1u) << 5), 255);
                return;
            }
        }
    }
}
