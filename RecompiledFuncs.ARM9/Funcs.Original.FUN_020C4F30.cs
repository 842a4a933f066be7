namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C4F30(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34361136u);
            uint _rtgt = ctx.R14 & 0xFFFFFFFEu;
            // Each pending-resume address re-enters its own block past the prologue, so the frame
            // and R4 must already be in ctx.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361158u))
                {
                    goto _over_L0;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361162u))
                {
                    goto _over_L1;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361198u))
                {
                    goto _over_L2;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361204u))
                {
                    goto _over_L3;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361120u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361136u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361136u);
            }

            {
                // Pushes R4 and LR (8 bytes). R4 then holds the object pointer across both calls.
                uint _ab = ctx.R13;
                uint _ad0 = _ab - 8u;
                NTRModern.ARM9.Memory.Write32(_ad0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_ad0 + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ad0, 2, isWrite: true);
                ctx.R13 = (ctx.R13 - 8u);
            }

            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361208u);
            ctx.R0 = 34657224u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361212u);
            ctx.R0 = 34657272u;
            NTRModern.ARM9.Memory.Write32((ctx.R4 + 24u), ctx.R0);
            // If the word at offset 104 is zero, the call and the clearing store are skipped and
            // control goes straight to the slot check.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 104u));
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361162u, true);
                goto _over_L1;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34158316u, true);
            // Calls FUN_020936EC with R0 holding the value read from offset 104. If the callee
            // unwinds and resuming at 34361158 fails, this function returns at once.
            ctx.R14 = 34361159u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34361158u);
            Funcs.FUN_020936EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34361158u))
            {
                return;
            }

            _over_L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 2, true);
            // Once the call returns, the field at offset 104 is set to zero.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32((ctx.R4 + 104u), ctx.R0);
            _over_L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 136u;
            // Recovering the slot index: a byte of 24 gives index 5. A byte below 19 gives a
            // negative result and skips unregistering.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 19u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.R0 = _r;
            }

            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361198u, true);
                goto _over_L2;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 2, true);
            {
                uint _a = ctx.R0;
                uint _b = 237u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }

            // A signed greater-or-equal result against 237 also skips, so only indices 0 through
            // 236 reach the table.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361198u, true);
                goto _over_L2;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361152u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34361184u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361216u);
            ctx.R2 = 35303644u;
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R2 + ctx.R1));
            {

                // The slot must still hold this very object. If a different pointer is there, the
                // table and the count are left alone.
                uint _r = ctx.R0 - ctx.R4;
                ctx.Z = _r == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361198u, true);
                    goto _over_L2;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361184u, 6, true);
            // Clears the slot and decrements the word at 35303560, matching the increment
            // FUN_020C4EC0 makes when registering.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361220u);
            ctx.R0 = 35303560u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 - 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            _over_L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361184u, 3, true);
            {
                // All paths meet here: R0 is reset to the object pointer and FUN_020C48BC is
                // called with it.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                ctx.R0 = _r;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359484u, true);
            ctx.R14 = 34361205u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34361204u);
            Funcs.FUN_020C48BC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34361204u))
            {
                return;
            }

            _over_L3:
            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34361184u, 2, true);
            {
                // R0 again carries the object pointer out. R4 is restored from the frame and the
                // saved LR becomes the return target.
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
                uint _tmp = NTRModern.ARM9.Memory.Read32((_ld + 4u));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ld, 2, isWrite: false);
                ctx.R13 = (_sp + 8u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0u);
                // Return dispatch: a popped address at either internal label re-enters that block.
                // One within 86 bytes from 34361138 raises JumpError, and anything else is
                // followed by IndirectJump and then TailJump.
                if ((_tmp & 0xFFFFFFFEu) != _rtgt)
                {
                    switch (_tmp & 0xFFFFFFFEu)
                    {
                        case 34361162u:
                        {
                            goto _over_L1;
                        }

                        case 34361198u:
                        {
                            goto _over_L2;
                        }
                    }

                    if ((_tmp & 0xFFFFFFFEu) - 34361138u < 86u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4F30", 34361206u, _tmp);
                    }
                    else
                    {
                        uint _icd = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _icd, _rtgt);
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_tmp & 1u) << 5), 255);
                return;
            }
        }
    }
}
