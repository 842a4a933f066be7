/*
 * Calls a function through a table: the table address is the first word of the structure at R0,
 * and the function sits at table offset 0x28. It copies three words from the address that call
 * returns onto the stack, calls FUN_0202C06C and FUN_0202C4A0 on fields of the structure, and then
 * writes fixed values and the copied words to fixed addresses. A loop then calls FUN_0202C598 once
 * per 16-byte entry, using the count at +0x98 and the base at +0xA4. The incoming R0 is kept in R5
 * throughout.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// type: arm, address start: 0x0202C518, address end: 0x0202C598
            /// </summary>
            public static void FUN_0202C518(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0202C518);
                uint returnAddress = ctx.R14 & ~1u;
                // Each resume point is the label after a call or the loop's body or test, so an
                // unwinding callee can re-enter here mid-function.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C522))
                        goto _L_0202C522;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C53A))
                        goto _L_0202C53A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C542))
                        goto _L_0202C542;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C56E))
                        goto _L_0202C56E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C57C))
                        goto _L_0202C57C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C57E))
                        goto _L_0202C57E;
                }
                Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C500, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C520, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202C518);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202C518);
                // The frame holds R1, R2 and R3 at SP+0..8, which are later overwritten with the
                // copied words. R4, R5 and R14 sit at SP+0x0C..0x14.
                Write32(ctx.R13 - 0x00000018u, ctx.R1);
                Write32(ctx.R13 - 0x00000018u + 0x00000004u, ctx.R2);
                Write32(ctx.R13 - 0x00000018u + 0x00000008u, ctx.R3);
                Write32(ctx.R13 - 0x00000018u + 0x0000000Cu, ctx.R4);
                Write32(ctx.R13 - 0x00000018u + 0x00000010u, ctx.R5);
                Write32(ctx.R13 - 0x00000018u + 0x00000014u, ctx.R14);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 0x00000018u, 6, true);
                ctx.R13 = ctx.R13 - 0x00000018u;
                ctx.R1 = Loads.Word(ctx.R0);
                { uint _o = ctx.R0; uint _b = 0x00000000u; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R5 = _r; }
                // The call target is the word at offset 0x28 of the table pointed to by the first
                // word at R0.
                ctx.R1 = Loads.Word(ctx.R1 + 0x00000028u);
                uint _addr = ctx.R1;
                ctx.R14 = 0x0202C523;
                Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0);
                ctx.R14 = 0x0202C523;
                LibRecomp.ARM9.Recomp.LookupFunc(_addr)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C522))
                    return;
                _L_0202C522:
                Cycles += 1 + CPUTiming.FetchCycles(0x0202C520, 12, true);
                // The callee's R0 is used as the address of three words. They are copied to SP+0,
                // SP+4 and SP+8.
                ctx.R3 = ctx.R0;
                ctx.R0 = Read32(ctx.R3);
                ctx.R1 = Read32(ctx.R3 + 0x00000004u);
                Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, false);
                ctx.R3 = ctx.R3 + 0x00000008u;
                ctx.R2 = ctx.R13;
                Write32(ctx.R2, ctx.R0);
                Write32(ctx.R2 + 0x00000004u, ctx.R1);
                Cycles -= CPUTiming.SequentialSaving(ctx.R2, 2, true);
                ctx.R2 = ctx.R2 + 0x00000008u;
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R1 = 0x00000000u;
                Write32(ctx.R2, ctx.R0);
                ctx.R0 = ctx.R5;
                { uint _o = ctx.R0; uint _b = 0x00000054u; uint _r = _o + _b; ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                { uint _o = 0x00000000u; uint _r = _o; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R4 = _r; }
                // FUN_0202C06C gets R0 = R5+0x54 and R1 = 0. R4 is zeroed just before this call.
                Cycles += CPUTiming.JumpCycles(0x0202C06C, true);
                ctx.R14 = 0x0202C53B;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202C53A);
                Funcs.FUN_0202C06C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C53A))
                    return;
                _L_0202C53A:
                Cycles += CPUTiming.FetchCycles(0x0202C520, 3, true) + CPUTiming.FetchCycles(0x0202C540, 1, true);
                ctx.R0 = ctx.R5;
                { uint _o = ctx.R0; uint _b = 0x0000005C; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                // FUN_0202C4A0 gets R0 = R5+0x5C.
                Cycles += CPUTiming.JumpCycles(0x0202C4A0, true);
                ctx.R14 = 0x0202C543;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202C542);
                Funcs.FUN_0202C4A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C542))
                    return;
                _L_0202C542:
                Cycles += CPUTiming.FetchCycles(0x0202C540, 15, true) + CPUTiming.FetchCycles(0x0202C560, 7, true);
                Cycles += CPUTiming.ReadWordCycles(0x0202C590);
                // R4 is written to 0x04000454. Then the three stacked words go in order to the
                // single address 0x04000454+0x1C = 0x04000470.
                ctx.R0 = 0x04000454;
                Write32(ctx.R0, ctx.R4);
                ctx.R2 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R2 = ctx.R2 + 0x0000001Cu;
                Write32(ctx.R2, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000004u);
                Write32(ctx.R2, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000008u);
                Write32(ctx.R2, ctx.R1);
                ctx.R2 = ctx.R0;
                // 2 << 18 = 0x80000 is written twice to 0x0400046C (0x04000454+0x18), then 0x80000
                // >> 7 = 0x1000 is written once.
                ctx.R1 = 0x00000002u;
                ctx.R1 = ctx.R1 << 18;
                ctx.R2 = ctx.R2 + 0x00000018u;
                Write32(ctx.R2, ctx.R1);
                Write32(ctx.R2, ctx.R1);
                ctx.R1 = ctx.R1 >> 7;
                Write32(ctx.R2, ctx.R1);
                ctx.R1 = 0x00000001u;
                // 0x04000454+0xAC = 0x04000500 receives 1 before the loop. 0x04000504 receives 0
                // after it.
                ctx.R0 = ctx.R0 + 0x000000ACu;
                Write32(ctx.R0, ctx.R1);
                Cycles += CPUTiming.JumpCycles(0x0202C57E, true);
                // The loop is entered at its test, so a count of zero or less makes no calls.
                goto _L_0202C57E;
                _L_0202C56E:
                Cycles += CPUTiming.FetchCycles(0x0202C560, 7, true);
                // The event check at the top of every iteration stops a long entry list from
                // holding off due events.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202C56E);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202C56E);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x000000A4u;
                ctx.R1 = Loads.Word(ctx.R0);
                // The argument is the base word at R5+0xA4 plus R4*16. For example, base
                // 0x02100000 with R4 = 2 gives 0x02100020.
                ctx.R0 = ctx.R4 << 4;
                { uint _o = ctx.R1; uint _b = ctx.R0; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                Cycles += CPUTiming.JumpCycles(0x0202C598, true);
                ctx.R14 = 0x0202C57D;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202C57C);
                Funcs.FUN_0202C598(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C57C))
                    return;
                _L_0202C57C:
                Cycles += CPUTiming.FetchCycles(0x0202C560, 1, true);
                ctx.R4 = ctx.R4 + 0x00000001u;
                _L_0202C57E:
                Cycles += CPUTiming.FetchCycles(0x0202C560, 1, true) + CPUTiming.FetchCycles(0x0202C580, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x00000098u;
                ctx.R0 = Loads.Word(ctx.R0);
                { uint _o = ctx.R4; uint _b = ctx.R0; uint _r = _o - _b; ctx.N = (int)_r < 0; ctx.C = (_o >= _b); ctx.V = (int)((_o ^ _b) & (_o ^ _r)) < 0; }
                // N != V is a signed less-than. The loop repeats while R4 < the word at R5+0x98; a
                // count of 3 runs R4 = 0, 1, 2 and exits at 3.
                if(ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x0202C56E, true);
                    goto _L_0202C56E;
                }
                Cycles += 1 + CPUTiming.FetchCycles(0x0202C580, 4, true);
                Cycles += CPUTiming.ReadWordCycles(0x0202C594);
                ctx.R0 = 0x04000504;
                { uint _o = 0x00000000u; uint _r = _o; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R1 = _r; }
                Write32(ctx.R0, ctx.R1);
                uint _sp = ctx.R13;
                // R1, R2 and R3 come back as the three copied words, not their values at entry,
                // because those stack slots were overwritten.
                ctx.R1 = Read32(_sp);
                ctx.R2 = Read32(_sp + 0x00000004u);
                ctx.R3 = Read32(_sp + 0x00000008u);
                ctx.R4 = Read32(_sp + 0x0000000Cu);
                ctx.R5 = Read32(_sp + 0x00000010u);
                uint _joff = Read32(_sp + 0x00000014u);
                Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                ctx.R13 = _sp + 0x00000018u;
                bool _jch = (_joff & 1u) != 0;
                Cycles += CPUTiming.JumpCycles(_joff, _jch);
                if ((_joff&~1u) != returnAddress)
                {
                    // A popped address on one of this function's labels resumes there. Other
                    // addresses in 0x0202C51A..0x0202C597 raise JumpError, and addresses outside
                    // that range go through IndirectJump and TailJump.
                    switch (_joff&~1u)
                    {
                        case 0x0202C522: goto _L_0202C522;
                        case 0x0202C56E: goto _L_0202C56E;
                        case 0x0202C57E: goto _L_0202C57E;
                    }
                    if ((_joff&~1u)-0x0202C51Au < 0x7Eu)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202C518", 0x0202C58E, _joff);
                    uint _lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _joff);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_joff & 1u) << 5), 0xFF);
            }
        }
    }
}
