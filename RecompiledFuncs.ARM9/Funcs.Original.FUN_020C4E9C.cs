namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C4E9C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34360988u);
            uint _rtgt = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34360998u))
                {
                    goto _over_L0;
                }

                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361012u))
                {
                    goto _over_L1;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360960u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34360992u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34360988u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34360988u);
            }

            {
                // This is a full-descending push of R3, R4, R5 and LR: R3 lands at SP-16 and LR at
                // SP-4, then SP drops by 16.
                uint _ab = ctx.R13;
                uint _ad0 = _ab - 16u;
                NTRModern.ARM9.Memory.Write32(_ad0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_ad0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_ad0 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_ad0 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ad0, 4, isWrite: true);
                ctx.R13 = (ctx.R13 - 16u);
            }

            ctx.R5 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34361020u);
            ctx.R3 = 35303644u;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R5;
            _over_L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360992u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34360998u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34360998u);
            }

            ctx.R4 = ctx.R5 << 2;
            // Loads slot R5; a zero slot counts as empty and goes straight to the increment.
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R3 + ctx.R4));
            {
                uint _b = ctx.R2;
                ctx.Z = _b == 0u;
            }

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361012u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360992u, 3, true);
                // For an occupied slot, the slot value is used as an address and 1 goes into the
                // word 132 bytes past it. The slot is then cleared with R0, which was set to 0 in
                // the setup.
                ctx.R2 = ctx.R2 + 132u;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                NTRModern.ARM9.Memory.Write32((ctx.R3 + ctx.R4), ctx.R0);
            }

            _over_L1:
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34360992u, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                {
                    uint _a = ctx.R5;
                    uint _b = 237u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
                }

                // A signed less-than 237 loops back to the slot test; with R5 starting at 0 this
                // visits indices 0 through 236.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360998u, true);
                    goto _over_L0;
                }

                NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34360992u, 1, true);
                {
                    // Pops in the same order the prologue pushed, so R3, R4 and R5 come back and
                    // the saved LR becomes the branch target.
                    uint _sp = ctx.R13;
                    uint _ld = _sp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(_ld);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32((_ld + 4u));
                    ctx.R5 = NTRModern.ARM9.Memory.Read32((_ld + 8u));
                    uint _tmp = NTRModern.ARM9.Memory.Read32((_ld + 12u));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ld, 4, isWrite: false);
                    ctx.R13 = (_sp + 16u);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0u);
                    // A popped address that is not the entry-time return address may land on one
                    // of the two internal labels. Any other address in this function's range
                    // raises JumpError, and an outside one is followed as an indirect jump.
                    if ((_tmp & 0xFFFFFFFEu) != _rtgt)
                    {
                        switch (_tmp & 0xFFFFFFFEu)
                        {
                            case 34360998u:
                            {
                                goto _over_L0;
                            }

                            case 34361012u:
                            {
                                goto _over_L1;
                            }
                        }

                        if ((_tmp & 0xFFFFFFFEu) - 34360990u < 34u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4E9C", 34361018u, _tmp);
                        }
                        else
                        {
                            uint _icd = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, _icd, _rtgt);
                        }
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
