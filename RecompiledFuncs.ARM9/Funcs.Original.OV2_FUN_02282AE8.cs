/*
 * Updates the memory addressed by the incoming ctx.R0 according to bits of two halfwords read from
 * fixed addresses. Those bits step and clamp the words at offsets 28 and 12 and choose calls to
 * FUN_020302FC, FUN_020CCAA0 and FUN_0203356C on the blocks pointed to by offsets 4 and 8. The
 * word at +28 then indexes a halfword table that feeds FUN_01FF87CC, and a word table indexed from
 * the +8 block shapes the values stored at offsets 32 to 44 past 352 bytes into each block. The
 * body is a chain of labelled blocks joined by goto, each charging Scheduler.Cycles, and every
 * call records its return point so that a pending resume or an unwinding return can re-enter at
 * the matching label. On exit the saved words come back off the stack and ctx.R0 holds ctx.R7. The
 * popped return address then either returns to the caller, resumes at a label here, or is handed
 * to Recomp as an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02282AE8(RecompContext ctx)
        {
            // Reports entry at 36186856, which is the hex address in the method name. Each label
            // below is named the same way after its decimal address: for example, 36186868 =
            // 36186856 + 12 is L_02282AF4.
            Recomp.NoteEntry(36186856u);
            // The caller's link value with bit 0 cleared. At exit, a popped return address that
            // differs from it is not treated as a plain return; it is dispatched to a label or an
            // indirect jump instead.
            uint _liveReturn = ctx.R14 & ~1u;
            // With a resume pending, the prologue is skipped and execution re-enters at the label
            // whose address TakePendingResume accepts. The checks run in address order, there is
            // one per label, and the first accepted one wins. Those labels read ctx.R5 and ctx.R13
            // as they already stand, because the stores and the R0-to-R5 copy below do not run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36186868u))
                    goto L_02282AF4;
                if (Recomp.TakePendingResume(36186906u))
                    goto L_02282B1A;
                if (Recomp.TakePendingResume(36186922u))
                    goto L_02282B2A;
                if (Recomp.TakePendingResume(36186942u))
                    goto L_02282B3E;
                if (Recomp.TakePendingResume(36186950u))
                    goto L_02282B46;
                if (Recomp.TakePendingResume(36186998u))
                    goto L_02282B76;
                if (Recomp.TakePendingResume(36187000u))
                    goto L_02282B78;
                if (Recomp.TakePendingResume(36187018u))
                    goto L_02282B8A;
                if (Recomp.TakePendingResume(36187032u))
                    goto L_02282B98;
                if (Recomp.TakePendingResume(36187048u))
                    goto L_02282BA8;
                if (Recomp.TakePendingResume(36187076u))
                    goto L_02282BC0;
                if (Recomp.TakePendingResume(36187094u))
                    goto L_02282BD6;
                if (Recomp.TakePendingResume(36187134u))
                    goto L_02282BFE;
                if (Recomp.TakePendingResume(36187156u))
                    goto L_02282C14;
                if (Recomp.TakePendingResume(36187160u))
                    goto L_02282C18;
                if (Recomp.TakePendingResume(36187172u))
                    goto L_02282C24;
                if (Recomp.TakePendingResume(36187176u))
                    goto L_02282C28;
                if (Recomp.TakePendingResume(36187184u))
                    goto L_02282C30;
                if (Recomp.TakePendingResume(36187198u))
                    goto L_02282C3E;
                if (Recomp.TakePendingResume(36187208u))
                    goto L_02282C48;
                if (Recomp.TakePendingResume(36187234u))
                    goto L_02282C62;
                if (Recomp.TakePendingResume(36187278u))
                    goto L_02282C8E;
                if (Recomp.TakePendingResume(36187298u))
                    goto L_02282CA2;
                if (Recomp.TakePendingResume(36187314u))
                    goto L_02282CB2;
                if (Recomp.TakePendingResume(36187358u))
                    goto L_02282CDE;
                if (Recomp.TakePendingResume(36187368u))
                    goto L_02282CE8;
                if (Recomp.TakePendingResume(36187370u))
                    goto L_02282CEA;
                if (Recomp.TakePendingResume(36187376u))
                    goto L_02282CF0;
                if (Recomp.TakePendingResume(36187384u))
                    goto L_02282CF8;
                if (Recomp.TakePendingResume(36187388u))
                    goto L_02282CFC;
                if (Recomp.TakePendingResume(36187424u))
                    goto L_02282D20;
                if (Recomp.TakePendingResume(36187442u))
                    goto L_02282D32;
                if (Recomp.TakePendingResume(36187444u))
                    goto L_02282D34;
                if (Recomp.TakePendingResume(36187454u))
                    goto L_02282D3E;
                if (Recomp.TakePendingResume(36187504u))
                    goto L_02282D70;
                if (Recomp.TakePendingResume(36187514u))
                    goto L_02282D7A;
                if (Recomp.TakePendingResume(36187516u))
                    goto L_02282D7C;
                if (Recomp.TakePendingResume(36187522u))
                    goto L_02282D82;
                if (Recomp.TakePendingResume(36187530u))
                    goto L_02282D8A;
                if (Recomp.TakePendingResume(36187534u))
                    goto L_02282D8E;
                if (Recomp.TakePendingResume(36187540u))
                    goto L_02282D94;
                if (Recomp.TakePendingResume(36187542u))
                    goto L_02282D96;
            }

            // Charges the entry fetch and records the block. If the cycle count has reached the
            // next event, the scheduler handles it before the body runs. The only other place this
            // check occurs is L_02282C24.
            Scheduler.Cycles += CPUTiming.FetchCycles(36186848u, 4, true);
            Recomp.NoteBlock(ctx, 36186856u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36186856u);
            }

            // Builds a 32-byte frame below ctx.R13: R1 to R7 and R14 go to eight consecutive words
            // from R13 - 32 upward, and R13 is lowered to that base. The first three slots double
            // as the outgoing words [R13], [R13+4] and [R13+8] for the calls below.
            uint entryTmp = ctx.R13;
            uint _saveBase = entryTmp - 32u;
            Memory.Write32(_saveBase, ctx.R1);
            Memory.Write32(_saveBase + 4u, ctx.R2);
            Memory.Write32(_saveBase + 8u, ctx.R3);
            Memory.Write32(_saveBase + 12u, ctx.R4);
            Memory.Write32(_saveBase + 16u, ctx.R5);
            Memory.Write32(_saveBase + 20u, ctx.R6);
            Memory.Write32(_saveBase + 24u, ctx.R7);
            Memory.Write32(_saveBase + 28u, ctx.R14);
            // Subtracts the SequentialSaving amount for eight stores at _saveBase from the cycle
            // count; the exit path does the same for the eight loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveBase, 8, true);
            ctx.R13 = entryTmp - 32u;
            // ctx.R5 keeps the incoming R0 for the whole body. Every field touched below lies at a
            // fixed offset from it: 4, 8, 12, 16, 28, 44 or 45.
            ctx.R5 = ctx.R0;
            // Subtracting zero cannot overflow, so V is false and N == V holds exactly when R1 is
            // zero or positive as a signed value. With R1 >= 0 the first half starts at
            // L_02282AF4.
            uint cmpTmp0 = ctx.R1;
            uint uimmCmpTmp0 = 0u;
            uint cmpTmp1 = cmpTmp0 - uimmCmpTmp0;
            ctx.N = (int)(cmpTmp1) < 0;
            ctx.V = (int)((cmpTmp0 ^ uimmCmpTmp0) & (cmpTmp0 ^ cmpTmp1)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36186868u, true);
                goto L_02282AF4;
            }
            else
            {
                // R2 is tested only when R1 is negative. If R2 is zero or negative as a signed
                // value (Z set, or N != V), the first half is skipped and control goes to
                // L_02282BD6. Example: R1 = -1 with R2 = 0 skips; R1 = -1 with R2 = 5 does not.
                Scheduler.Cycles += CPUTiming.FetchCycles(36186848u, 2, true);
                uint cmpTmp2 = ctx.R2;
                uint uimmCmpTmp2 = 0u;
                uint cmpTmp3 = cmpTmp2 - uimmCmpTmp2;
                ctx.N = (int)(cmpTmp3) < 0;
                ctx.Z = cmpTmp3 == 0;
                ctx.V = (int)((cmpTmp2 ^ uimmCmpTmp2) & (cmpTmp2 ^ cmpTmp3)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36187094u, true);
                    goto L_02282BD6;
                }
                else
                {
                    goto L_02282AF4;
                }
            }

        L_02282AF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186848u, 6, true) + CPUTiming.FetchCycles(36186880u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187552u);
            // Reads the halfword at fixed address 34771354 and keeps bit 0, so R0 is 0 or 1; the
            // shift left and right by 16 cannot change a value already masked that far. A clear
            // bit goes to L_02282B46, and a set bit runs the chain from here.
            ctx.R0 = 34771354u;
            ctx.R1 = 1u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 &= ctx.R1;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)(int)ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36186950u, true);
                goto L_02282B46;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36186880u, 5, true);
                // Loads the pointer at R5+4 and the signed halfword at offset 64 of what it points
                // to. FUN_020302FC is called only when that halfword is not 1; a value of 1 goes
                // straight to L_02282B1A.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R3 = 64u;
                ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
                uint cmpTmp4 = ctx.R2;
                uint uimmCmpTmp4 = 1u;
                uint cmpTmp5 = cmpTmp4 - uimmCmpTmp4;
                ctx.Z = cmpTmp5 == 0;
                ctx.C = cmpTmp4 >= uimmCmpTmp4;
                ctx.V = (int)((cmpTmp4 ^ uimmCmpTmp4) & (cmpTmp4 ^ cmpTmp5)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36186906u, true);
                    goto L_02282B1A;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36186880u, 7, true);
                    // Sets up FUN_020302FC with R0 = pointer + 24, R1 = 1 (still set from the mask
                    // above), R2 = 0 and R3 = 64 << 6 = 4096, plus stack words [R13] = 0 and
                    // [R13+4] = 1. Every FUN_020302FC call here uses the pointer plus 24, R2 = 0
                    // and R3 = 4096; only R1 and the stack pair vary.
                    ctx.R2 = 0u;
                    Memory.Write32(ctx.R13, ctx.R2);
                    uint tmp0 = ctx.R0;
                    uint imm0 = 24u;
                    uint tmp1 = tmp0 + imm0;
                    ctx.V = (int)((tmp0 ^ tmp1) & (imm0 ^ tmp1)) < 0;
                    ctx.R0 = tmp1;
                    uint tmp2 = unchecked(ctx.R3 << 6);
                    ctx.N = (int)tmp2 < 0;
                    ctx.Z = tmp2 == 0;
                    ctx.C = (ctx.R3 & 67108864u) != 0u;
                    ctx.R3 = tmp2;
                    Memory.Write32(ctx.R13 + 4u, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                    // R14 gets the return point plus 1, which sets bit 0, while PushActiveCall
                    // records the even address. After the call, if Recomp is unwinding and
                    // TryResumeAt rejects this point, the method returns at once without restoring
                    // its frame; otherwise it goes on at the matching label. Every call below
                    // follows this pattern.
                    ctx.R14 = 36186907u;
                    Recomp.PushActiveCall(36186906u);
                    Funcs.FUN_020302FC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186906u)) return;
                    goto L_02282B1A;
                }
            }

        L_02282B1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186880u, 3, true) + CPUTiming.FetchCycles(36186912u, 5, true);
            // R4 is zeroed because this block and the next store it as stack words.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187556u);
            // Calls FUN_020CCAA0 with R0 = 289, R1 = R2 = 0, R3 = 16 and [R13] = 0. The later
            // calls to FUN_020CCAA0 have the same shape, with R0 = 219, 221 or 151.
            ctx.R0 = 289u;
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint tmp3;
            ctx.R3 = tmp3 = 16u;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36186923u;
            Recomp.PushActiveCall(36186922u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186922u)) return;
            goto L_02282B2A;

        L_02282B2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186912u, 10, true);
            // Calls FUN_020302FC on the block at R5+8 (plus 24) with R1 = 1 and both stack words
            // 0. R4 is set to 1 first: it supplies R3 = 1 << 12 = 4096 and the byte the next block
            // writes.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R4 = 1u;
            uint tmp4 = ctx.R0;
            uint imm1 = 24u;
            uint tmp5 = tmp4 + imm1;
            ctx.V = (int)((tmp4 ^ tmp5) & (imm1 ^ tmp5)) < 0;
            ctx.R0 = tmp5;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            uint tmp6;
            ctx.R3 = tmp6 = unchecked(ctx.R4 << 12);
            ctx.N = (int)tmp6 < 0;
            ctx.Z = tmp6 == 0;
            ctx.C = (ctx.R4 & 1048576u) != 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36186943u;
            Recomp.PushActiveCall(36186942u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186942u)) return;
            goto L_02282B3E;

        L_02282B3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186912u, 1, true) + CPUTiming.FetchCycles(36186944u, 3, true);
            // Writes the low byte of R4, set to 1 on this path, at R5+44 and joins L_02282B98.
            // Near the end, when ctx.R6 is 1, a nonzero byte here is cleared and sets the result
            // to 1.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 44u;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187032u, true);
            goto L_02282B98;

        L_02282B46:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186944u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187560u);
            ctx.R0 = 34771356u;
            ctx.R1 = 192u;
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 &= ctx.R1;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)(int)ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187032u, true);
                goto L_02282B98;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36186944u, 5, true) + CPUTiming.FetchCycles(36186976u, 2, true);
                // Bit 64 is tested before bit 128, so when both are set the decrement branch wins.
                // R0 is loaded with the word at R5+28 before the branch because both branches step
                // it.
                ctx.R2 = 64u;
                ctx.R0 = ctx.R3;
                ctx.R0 &= ctx.R2;
                ctx.R0 <<= 16;
                ctx.R0 = (uint)(int)ctx.R0 >> 16;
                ctx.Z = ctx.R0 == 0;
                ctx.R0 = Loads.Word(ctx.R5 + 28u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36187000u, true);
                    goto L_02282B78;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36186976u, 6, true);
                    // Lowers the word at R5+28 by 2 and compares it, as signed, with 64 + 216 =
                    // 280. At 280 or above the value stays and the path calls FUN_020CCAA0 with
                    // 219; below 280 it is reset to 280 and the call is skipped. Example: 300
                    // becomes 298 and the call runs; 281 becomes 279, is raised to 280, and no
                    // call follows.
                    ctx.R1 = ctx.R0 - 2u;
                    ctx.R0 = ctx.R2;
                    ctx.R0 = ctx.R0 + 216u;
                    Memory.Write32(ctx.R5 + 28u, ctx.R1);
                    uint cmpTmp6 = ctx.R1;
                    uint uimmCmpTmp6 = ctx.R0;
                    uint cmpTmp7 = cmpTmp6 - uimmCmpTmp6;
                    ctx.N = (int)(cmpTmp7) < 0;
                    ctx.C = cmpTmp6 >= uimmCmpTmp6;
                    ctx.V = (int)((cmpTmp6 ^ uimmCmpTmp6) & (cmpTmp6 ^ cmpTmp7)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(36186998u, true);
                        goto L_02282B76;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(36186976u, 3, true);
                        ctx.R2 = ctx.R2 + 216u;
                        Memory.Write32(ctx.R5 + 28u, ctx.R2);
                        Scheduler.Cycles += CPUTiming.JumpCycles(36187032u, true);
                        goto L_02282B98;
                    }
                }
            }

        L_02282B76:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186976u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187018u, true);
            goto L_02282B8A;

        L_02282B78:
            Scheduler.Cycles += CPUTiming.FetchCycles(36186976u, 4, true) + CPUTiming.FetchCycles(36187008u, 2, true);
            // Bit 128 path: raises the word at R5+28 by 2 and compares it with 192 + 138 = 330. Up
            // to 330 the value stays and the 219 call runs; above 330 it is clamped to 330 and no
            // call follows. Example: 328 becomes 330 and the call runs; 330 becomes 332 and is
            // reset to 330.
            ctx.R2 = ctx.R0 + 2u;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 138u;
            Memory.Write32(ctx.R5 + 28u, ctx.R2);
            uint cmpTmp8 = ctx.R2;
            uint uimmCmpTmp8 = ctx.R0;
            uint cmpTmp9 = cmpTmp8 - uimmCmpTmp8;
            ctx.N = (int)(cmpTmp9) < 0;
            ctx.Z = cmpTmp9 == 0;
            ctx.C = cmpTmp8 >= uimmCmpTmp8;
            ctx.V = (int)((cmpTmp8 ^ uimmCmpTmp8) & (cmpTmp8 ^ cmpTmp9)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187018u, true);
                goto L_02282B8A;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187008u, 3, true);
                ctx.R1 = ctx.R1 + 138u;
                Memory.Write32(ctx.R5 + 28u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(36187032u, true);
                goto L_02282B98;
            }

        L_02282B8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187008u, 7, true);
            // Calls FUN_020CCAA0 with R0 = 219, R1 = R2 = 0, R3 = 16 and [R13] = 0. Both step
            // branches come here when the new value did not pass its limit.
            ctx.R1 = 0u;
            ctx.R0 = 219u;
            ctx.R2 = 0u;
            uint tmp7;
            ctx.R3 = tmp7 = 16u;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36187033u;
            Recomp.PushActiveCall(36187032u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187032u)) return;
            goto L_02282B98;

        L_02282B98:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187008u, 4, true) + CPUTiming.FetchCycles(36187040u, 1, true);
            // Looks at the signed halfword at offset 64 of the block at R5+8. Only the value 1
            // runs FUN_0203356C on that block plus 24; any other value goes to L_02282BD6.
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = 64u;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            uint tmp8 = ctx.R1 - 1u;
            ctx.Z = tmp8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187094u, true);
                goto L_02282BD6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187040u, 3, true);
            uint tmp9 = ctx.R0;
            uint imm2 = 24u;
            uint tmp10 = tmp9 + imm2;
            ctx.N = (int)tmp10 < 0;
            ctx.Z = tmp10 == 0;
            ctx.C = tmp10 < tmp9; // Carry
            ctx.V = (int)((tmp9 ^ tmp10) & (imm2 ^ tmp10)) < 0;
            ctx.R0 = tmp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33764716u, true);
            ctx.R14 = 36187049u;
            Recomp.PushActiveCall(36187048u);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187048u)) return;
            goto L_02282BA8;

        L_02282BA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187040u, 2, true);
            // A zero R0 from FUN_0203356C skips both of the following calls.
            uint resultTmp = ctx.R0;
            ctx.Z = resultTmp == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187094u, true);
                goto L_02282BD6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187040u, 10, true) + CPUTiming.FetchCycles(36187072u, 2, true);
            // R6 = 0 and R7 = 1 give the stack words [R13] = 0 and [R13+4] = 1, and R4 = 1 << 12 =
            // 4096 feeds R3 for a FUN_020302FC call on the R5+8 block.
            ctx.R6 = 0u;
            ctx.R7 = 1u;
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4u, ctx.R7);
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R4 = unchecked(ctx.R7 << 12);
            ctx.R0 = ctx.R0 + 24u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint tmp11 = ctx.R4;
            uint imm3 = 0u;
            uint tmp12 = tmp11 + imm3;
            ctx.N = (int)tmp12 < 0;
            ctx.Z = tmp12 == 0;
            ctx.C = tmp12 < tmp11; // Carry
            ctx.V = (int)((tmp11 ^ tmp12) & (imm3 ^ tmp12)) < 0;
            ctx.R3 = tmp12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36187077u;
            Recomp.PushActiveCall(36187076u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187076u)) return;
            goto L_02282BC0;

        L_02282BC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187072u, 9, true);
            // Repeats the previous call on the R5+4 block, reusing R6, R7 and R4 for the stack
            // words and R3.
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4u, ctx.R7);
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 24u;
            ctx.R2 = 0u;
            uint tmp13 = ctx.R4;
            uint imm4 = 0u;
            uint tmp14 = tmp13 + imm4;
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0;
            ctx.C = tmp14 < tmp13; // Carry
            ctx.V = (int)((tmp13 ^ tmp14) & (imm4 ^ tmp14)) < 0;
            ctx.R3 = tmp14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36187095u;
            Recomp.PushActiveCall(36187094u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187094u)) return;
            goto L_02282BD6;

        L_02282BD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187072u, 5, true) + CPUTiming.FetchCycles(36187104u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187560u);
            // Tests bits 16 and 32 (mask 48) of the halfword at 34771356. With neither set,
            // L_02282C48 clears the byte at R5+45 and leaves R5+12 unchanged.
            ctx.R0 = 34771356u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 48u;
            ctx.R0 &= ctx.R1;
            ctx.R0 <<= 16;
            ctx.R0 = (uint)(int)ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187208u, true);
                goto L_02282C48;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187104u, 5, true);
                // With either bit set, FUN_020302FC is called on the R5+4 block plus 24 (R1 = 1,
                // stack words 0 and 1), unless the signed halfword at its offset 64 already equals
                // 1.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R1 = 64u;
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                uint tmp15 = ctx.R1 - 1u;
                ctx.Z = tmp15 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36187134u, true);
                    goto L_02282BFE;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36187104u, 8, true);
                    ctx.R2 = 0u;
                    ctx.R1 = 1u;
                    Memory.Write32(ctx.R13, ctx.R2);
                    uint tmp16 = ctx.R0;
                    uint imm5 = 24u;
                    uint tmp17 = tmp16 + imm5;
                    ctx.V = (int)((tmp16 ^ tmp17) & (imm5 ^ tmp17)) < 0;
                    ctx.R0 = tmp17;
                    uint tmp18;
                    ctx.R3 = tmp18 = unchecked(ctx.R1 << 12);
                    ctx.N = (int)tmp18 < 0;
                    ctx.Z = tmp18 == 0;
                    ctx.C = (ctx.R1 & 1048576u) != 0u;
                    Memory.Write32(ctx.R13 + 4u, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                    ctx.R14 = 36187135u;
                    Recomp.PushActiveCall(36187134u);
                    Funcs.FUN_020302FC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187134u)) return;
                    goto L_02282BFE;
                }
            }

        L_02282BFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187104u, 1, true) + CPUTiming.FetchCycles(36187136u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187560u);
            // If bit 32 is set, 32 << 7 = 4096 is subtracted from the word at R5+12; otherwise
            // (bit 16 alone) L_02282C14 adds 4096. With both bits set, the subtraction wins. R1 is
            // loaded before the branch because both branches use it.
            ctx.R0 = 34771356u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 32u;
            ctx.R1 &= ctx.R0;
            ctx.R1 <<= 16;
            ctx.R1 = (uint)(int)ctx.R1 >> 16;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187156u, true);
                goto L_02282C14;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187136u, 3, true);
                ctx.R0 = ctx.R0 << 7;
                ctx.R0 = (uint)((int)ctx.R1 - (int)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(36187160u, true);
                goto L_02282C18;
            }

        L_02282C14:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187136u, 2, true);
            ctx.R0 = ctx.R0 << 7;
            ctx.R0 = ctx.R1 + ctx.R0;
            goto L_02282C18;

        L_02282C18:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187136u, 4, true) + CPUTiming.FetchCycles(36187168u, 2, true);
            // Writes the stepped value back, then clamps it between -20480 and 38 << 12 = 155648.
            // Example: 151552 + 4096 = 155648 is not above the limit and goes on to L_02282C28.
            // 155648 + 4096 = 159744 is above it and falls into L_02282C24, which stores 155648.
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            ctx.R0 = 38u;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = unchecked(ctx.R0 << 12); // Tag: 155648
            uint cmpTmp10 = ctx.R1;
            uint uimmCmpTmp10 = ctx.R0;
            uint cmpTmp11 = cmpTmp10 - uimmCmpTmp10;
            ctx.N = (int)(cmpTmp11) < 0;
            ctx.Z = cmpTmp11 == 0;
            ctx.V = (int)((cmpTmp10 ^ uimmCmpTmp10) & (cmpTmp10 ^ cmpTmp11)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187176u, true);
                goto L_02282C28;
            }

          L_02282C24:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187168u, 2, true);
            Recomp.NoteBlock(ctx, 36187172u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36187172u);
            }

            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187234u, true);
            goto L_02282C62;

        L_02282C28:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187168u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187564u);
            // The lower bound is 4294946816, which is -20480 as a signed word. At or above it the
            // value is in range and control goes to L_02282C30; below it, R0 already holds -20480
            // for L_02282C24 to store. Example: -16384 - 4096 = -20480 stays; -20480 - 4096 =
            // -24576 is clamped.
            ctx.R0 = 4294946816u;
            uint cmpTmp12 = ctx.R1;
            uint uimmCmpTmp12 = ctx.R0;
            uint cmpTmp13 = cmpTmp12 - uimmCmpTmp12;
            ctx.N = (int)(cmpTmp13) < 0;
            ctx.C = cmpTmp12 >= uimmCmpTmp12;
            ctx.V = (int)((cmpTmp12 ^ uimmCmpTmp12) & (cmpTmp12 ^ cmpTmp13)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187184u, true);
                goto L_02282C30;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187168u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36187172u, true);
                goto L_02282C24;
            }

        L_02282C30:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187168u, 7, true);
            // For an in-range step, calls FUN_020CCAA0 with R0 = 221, R1 = R2 = 0, R3 = 16 and
            // [R13] = 0; the next block then sets the byte at R5+45 to 1.
            ctx.R1 = 0u;
            ctx.R0 = 221u;
            ctx.R2 = 0u;
            uint tmp19;
            ctx.R3 = tmp19 = 16u;
            ctx.N = (int)tmp19 < 0;
            ctx.Z = tmp19 == 0;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36187199u;
            Recomp.PushActiveCall(36187198u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187198u)) return;
            goto L_02282C3E;

        L_02282C3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187168u, 1, true) + CPUTiming.FetchCycles(36187200u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 45u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187234u, true);
            goto L_02282C62;

        L_02282C48:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187200u, 12, true) + CPUTiming.FetchCycles(36187232u, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 45u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            ctx.R2 = 0u;
            uint tmp20 = ctx.R0;
            uint imm6 = 24u;
            uint tmp21 = tmp20 + imm6;
            ctx.V = (int)((tmp20 ^ tmp21) & (imm6 ^ tmp21)) < 0;
            ctx.R0 = tmp21;
            uint tmp22 = unchecked(ctx.R3 << 12);
            ctx.N = (int)tmp22 < 0;
            ctx.Z = tmp22 == 0;
            ctx.C = (ctx.R3 & 1048576u) != 0u;
            ctx.R3 = tmp22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36187235u;
            Recomp.PushActiveCall(36187234u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187234u)) return;
            goto L_02282C62;

        L_02282C62:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187232u, 15, true) + CPUTiming.FetchCycles(36187264u, 7, true);
            // From the block at R5+8, R6 gets its word at offset 68 shifted right 12 with sign; R6
            // later indexes the word table at 36190780. R4 becomes that block plus 22 << 4 = 352,
            // the base for the stores at offsets 32 to 44. R7 is zeroed here and is copied to R0
            // at exit.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187568u);
            ctx.R3 = 34462712u;
            ctx.R0 = Loads.Word(ctx.R1 + 68u);
            ctx.R7 = 0u;
            ctx.R6 = (uint)((int)(ctx.R0) >> 12);
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = 183u;
            // Multiplies the word at R5+28 by 183 and shifts right 4 with sign to get an index i.
            // The signed halfwords at 34462712 + 4i and 34462712 + 4i + 2 are loaded into R1 and
            // R2. Example: 280 * 183 = 51240, and 51240 >> 4 = 3202, so offsets 12808 and 12810
            // are read. 183 is also kept at [R13+8].
            ctx.R1 = Loads.Word(ctx.R5 + 28u);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            uint tmp23;
            ctx.R0 = tmp23 = unchecked(ctx.R1 * ctx.R0);
            ctx.R0 = (uint)((int)(ctx.R0) >> 4);
            ctx.R2 = ctx.R0 << 1;
            ctx.R1 = ctx.R2 << 1;
            ctx.R2 = ctx.R2 + 1u;
            ctx.R2 = ctx.R2 << 1;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            uint tmp24 = ctx.R4;
            uint imm7 = 0u;
            uint tmp25 = tmp24 + imm7;
            ctx.N = (int)tmp25 < 0;
            ctx.Z = tmp25 == 0;
            ctx.C = tmp25 < tmp24; // Carry
            ctx.V = (int)((tmp24 ^ tmp25) & (imm7 ^ tmp25)) < 0;
            ctx.R0 = tmp25;
            // FUN_01FF87CC receives R0 = R4 together with the halfword pair in R1 and R2. Its
            // branch is charged a flat 2 cycles instead of JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 36187279u;
            Recomp.PushActiveCall(36187278u);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187278u)) return;
            goto L_02282C8E;

        L_02282C8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187264u, 9, true) + CPUTiming.FetchCycles(36187296u, 1, true);
            // Calls FUN_01FF877C with R0 = R1 = R4, R2 = 1 << 12 = 4096, R3 = 4294963200 (which is
            // -4096 as a signed word) and [R13] = 4096.
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187572u);
            ctx.R3 = 4294963200u;
            ctx.R0 = ctx.R4;
            uint tmp26 = ctx.R4;
            uint imm8 = 0u;
            uint tmp27 = tmp26 + imm8;
            ctx.V = (int)((tmp26 ^ tmp27) & (imm8 ^ tmp27)) < 0;
            ctx.R1 = tmp27;
            uint tmp28 = unchecked(ctx.R2 << 12);
            ctx.N = (int)tmp28 < 0;
            ctx.Z = tmp28 == 0;
            ctx.C = (ctx.R2 & 1048576u) != 0u;
            ctx.R2 = tmp28;
            Scheduler.Cycles += 2;
            ctx.R14 = 36187299u;
            Recomp.PushActiveCall(36187298u);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187298u)) return;
            goto L_02282CA2;

        L_02282CA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187296u, 8, true);
            // Sign-extends the word at R4+32 into R0 (low) and R1 (high: 0, or all ones from the
            // shift by 31). It passes R2 = 183 + 227 = 410 and R3 = 0 to FUN_020185C8, and writes
            // 410 back to [R13+8].
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = (uint)((int)(ctx.R0) >> 31);
            uint tmp29 = ctx.R2;
            uint imm9 = 227u;
            uint tmp30 = tmp29 + imm9;
            ctx.C = tmp30 < tmp29; // Carry
            ctx.V = (int)((tmp29 ^ tmp30) & (imm9 ^ tmp30)) < 0;
            ctx.R2 = tmp30;
            uint tmp31;
            ctx.R3 = tmp31 = 0u;
            ctx.N = (int)tmp31 < 0;
            ctx.Z = tmp31 == 0;
            Memory.Write32(ctx.R13 + 8u, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 36187315u;
            Recomp.PushActiveCall(36187314u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187314u)) return;
            goto L_02282CB2;

        L_02282CB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187296u, 7, true) + CPUTiming.FetchCycles(36187328u, 7, true);
            // Treats R1:R0 from FUN_020185C8 as a 64-bit value with R1 high. It adds 2048 to R0,
            // carrying into R1 along with ctx.R7, then keeps bits 12 to 43; this divides by 4096,
            // rounding halves up. Example with R7 = 0: 0:10240 becomes 12288 >> 12 = 3, and
            // 0:10239 becomes 12287 >> 12 = 2.
            ctx.R2 = 1u;
            ctx.R2 = ctx.R2 << 12;
            ctx.R2 = (uint)((int)ctx.R2 >> 1);
            uint loadTmp = ctx.R0;
            uint tmp32 = loadTmp;
            uint tmp33 = ctx.R2;
            uint tmp34 = tmp32 + tmp33;
            ctx.C = tmp34 < tmp32; // Carry
            ctx.R2 = tmp34;
            ctx.R1 = ctx.R1 + ctx.R7 + (ctx.C ? 1u : 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            Memory.Write32(ctx.R4 + 32u, ctx.R1);
            // The table at 36190780 is consulted only when the signed halfword at offset 64 of the
            // R5+8 block is 1. Any other value goes to L_02282D34, which sets R4+36 without the
            // table and skips the ctx.R6 checks.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint tmp35 = ctx.R0 - 1u;
            ctx.Z = tmp35 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187444u, true);
                goto L_02282D34;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187328u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36187576u);
            // Reads the word at 36190780 + 4 * R6; for example, R6 = 3 reads 36190792. A value of
            // 0 or less as signed takes L_02282CEA, and a positive value stays here. Both paths
            // shift the entry left 12 and call FUN_020182C8.
            ctx.R0 = 36190780u;
            ctx.R1 = ctx.R6 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint tableValue = ctx.R0;
            uint tmp36 = tableValue;
            uint imm10 = 0u;
            uint tmp37 = tmp36 - imm10;
            ctx.N = (int)tmp37 < 0;
            ctx.Z = tmp37 == 0;
            ctx.V = (int)((tmp36 ^ imm10) & (tmp36 ^ tmp37)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187370u, true);
                goto L_02282CEA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187328u, 3, true);
            uint tmp38 = unchecked(ctx.R0 << 12);
            ctx.N = (int)tmp38 < 0;
            ctx.Z = tmp38 == 0;
            ctx.C = (ctx.R0 & 1048576u) != 0u;
            ctx.R0 = tmp38;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36187359u;
            Recomp.PushActiveCall(36187358u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187358u)) return;
            goto L_02282CDE;

        L_02282CDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187328u, 1, true) + CPUTiming.FetchCycles(36187360u, 4, true);
            // Positive entry: the result of FUN_020182C8 moves to R1, and R0 = 63 << 24 =
            // 1056964608 is the first argument to FUN_02018F44.
            uint tmp39 = ctx.R0;
            uint imm11 = 0u;
            uint tmp40 = tmp39 + imm11;
            ctx.V = (int)((tmp39 ^ tmp40) & (imm11 ^ tmp40)) < 0;
            ctx.R1 = tmp40;
            ctx.R0 = 63u;
            uint tmp41 = unchecked(ctx.R0 << 24);
            ctx.N = (int)tmp41 < 0;
            ctx.Z = tmp41 == 0;
            ctx.C = (ctx.R0 & 256u) != 0u;
            ctx.R0 = tmp41;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36187369u;
            Recomp.PushActiveCall(36187368u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187368u)) return;
            goto L_02282CE8;

        L_02282CE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187360u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187384u, true);
            goto L_02282CF8;

        L_02282CEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187360u, 3, true);
            // Zero or negative entry: after FUN_020182C8, its result stays in R0 and 63 << 24 goes
            // in R1 to FUN_02019174, the opposite operand order to the positive path.
            uint tmp42 = unchecked(ctx.R0 << 12);
            ctx.N = (int)tmp42 < 0;
            ctx.Z = tmp42 == 0;
            ctx.C = (ctx.R0 & 1048576u) != 0u;
            ctx.R0 = tmp42;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36187377u;
            Recomp.PushActiveCall(36187376u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187376u)) return;
            goto L_02282CF0;

        L_02282CF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187360u, 4, true);
            ctx.R1 = 63u;
            uint tmp43 = unchecked(ctx.R1 << 24);
            ctx.N = (int)tmp43 < 0;
            ctx.Z = tmp43 == 0;
            ctx.C = (ctx.R1 & 256u) != 0u;
            ctx.R1 = tmp43;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36187385u;
            Recomp.PushActiveCall(36187384u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187384u)) return;
            goto L_02282CF8;

        L_02282CF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187360u, 2, true);
            // Both paths end in FUN_020189D8, and the R0 it leaves is used in the next block as an
            // offset.
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36187389u;
            Recomp.PushActiveCall(36187388u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187388u)) return;
            goto L_02282CFC;

        L_02282CFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187360u, 2, true) + CPUTiming.FetchCycles(36187392u, 6, true);
            // Stores the word at R5+12, plus 6 << 12 = 24576, plus the R0 from FUN_020189D8, at
            // R4+36. Example: 4096 + 24576 + 1000 = 29672.
            ctx.R1 = 6u;
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R1 = ctx.R1 << 12;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 36u, ctx.R0);
            // When R6 is 1 and the byte at R5+44 is nonzero, that byte is cleared and R7 becomes
            // 1; this is where the method's result is set to 1.
            uint cmpTmp14 = ctx.R6;
            uint uimmCmpTmp14 = 1u;
            uint cmpTmp15 = cmpTmp14 - uimmCmpTmp14;
            ctx.Z = cmpTmp15 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187424u, true);
                goto L_02282D20;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187392u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 44u;
            ctx.R0 = Memory.Read8(ctx.R0);
            loadTmp = ctx.R0;
            uint cmpTmp16 = loadTmp;
            uint uimmCmpTmp16 = 0u;
            uint cmpTmp17 = cmpTmp16 - uimmCmpTmp16;
            ctx.Z = cmpTmp17 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187424u, true);
                goto L_02282D20;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(36187392u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 44u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R7 = 1u;
            goto L_02282D20;

        L_02282D20:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187424u, 2, true);
            // R6 equal to 3 triggers a FUN_020CCAA0 call with R0 = 151, R1 = R2 = 0, R3 = 16 and
            // [R13] = 0; any other value goes straight to L_02282D3E. This test does not depend on
            // the R6 == 1 case above.
            uint cmpTmp18 = ctx.R6;
            uint uimmCmpTmp18 = 3u;
            uint cmpTmp19 = cmpTmp18 - uimmCmpTmp18;
            ctx.Z = cmpTmp19 == 0;
            ctx.C = cmpTmp18 >= uimmCmpTmp18;
            ctx.V = (int)((cmpTmp18 ^ uimmCmpTmp18) & (cmpTmp18 ^ cmpTmp19)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187454u, true);
                goto L_02282D3E;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187424u, 7, true);
                ctx.R1 = 0u;
                ctx.R0 = 151u;
                ctx.R2 = 0u;
                uint tmp44;
                ctx.R3 = tmp44 = 16u;
                ctx.N = (int)tmp44 < 0;
                ctx.Z = tmp44 == 0;
                Memory.Write32(ctx.R13, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 36187443u;
                Recomp.PushActiveCall(36187442u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187442u)) return;
                goto L_02282D32;
            }

        L_02282D32:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187424u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187454u, true);
            goto L_02282D3E;

        L_02282D34:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187424u, 5, true);
            // Without the table step, R4+36 is just the word at R5+12 plus 24576.
            ctx.R0 = 6u;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R0 << 12;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 36u, ctx.R0);
            goto L_02282D3E;

        L_02282D3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187424u, 1, true) + CPUTiming.FetchCycles(36187456u, 16, true);
            // For the R5+8 block, R4+40 gets the word at R5+16 minus 3 << 14 = 49152, and R4+44
            // gets 5 << 16 = 327680. R4 then moves to the R5+4 block plus 352 for the second set
            // of stores. Example: 100000 at R5+16 gives 50848.
            ctx.R0 = 3u;
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = (uint)((int)ctx.R1 - (int)(ctx.R0));
            Memory.Write32(ctx.R4 + 40u, ctx.R0);
            ctx.R0 = 5u;
            ctx.R0 = ctx.R0 << 16;
            Memory.Write32(ctx.R4 + 44u, ctx.R0);
            ctx.R0 = 22u;
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = ctx.R0 << 4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            // The second half repeats the table step for the R5+4 block. It is still gated by the
            // offset 64 halfword of the R5+8 block and indexed by ctx.R6; without it, L_02282D94
            // uses the word at R5+12 alone.
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint tmp45 = ctx.R0 - 1u;
            ctx.Z = tmp45 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36187540u, true);
                goto L_02282D94;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36187488u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36187576u);
                ctx.R0 = 36190780u;
                ctx.R1 = ctx.R6 << 2;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                uint tableValue2 = ctx.R0;
                uint tmp46 = tableValue2;
                uint imm12 = 0u;
                uint tmp47 = tmp46 - imm12;
                ctx.N = (int)tmp47 < 0;
                ctx.Z = tmp47 == 0;
                ctx.V = (int)((tmp46 ^ imm12) & (tmp46 ^ tmp47)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36187516u, true);
                    goto L_02282D7C;
                }

                // Positive entry: FUN_020182C8, then FUN_02018F44 with 63 << 24 as its first
                // argument, as in the first half.
                Scheduler.Cycles += CPUTiming.FetchCycles(36187488u, 3, true);
                uint tmp48 = unchecked(ctx.R0 << 12);
                ctx.N = (int)tmp48 < 0;
                ctx.Z = tmp48 == 0;
                ctx.C = (ctx.R0 & 1048576u) != 0u;
                ctx.R0 = tmp48;
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36187505u;
                Recomp.PushActiveCall(36187504u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187504u)) return;
                goto L_02282D70;
            }

          L_02282D70:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187488u, 5, true);
            uint tmp49 = ctx.R0;
            uint imm13 = 0u;
            uint tmp50 = tmp49 + imm13;
            ctx.V = (int)((tmp49 ^ tmp50) & (imm13 ^ tmp50)) < 0;
            ctx.R1 = tmp50;
            ctx.R0 = 63u;
            uint tmp51 = unchecked(ctx.R0 << 24);
            ctx.N = (int)tmp51 < 0;
            ctx.Z = tmp51 == 0;
            ctx.C = (ctx.R0 & 256u) != 0u;
            ctx.R0 = tmp51;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36187515u;
            Recomp.PushActiveCall(36187514u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187514u)) return;
            goto L_02282D7A;

        L_02282D7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187488u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36187530u, true);
            goto L_02282D8A;

        L_02282D7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187488u, 2, true) + CPUTiming.FetchCycles(36187520u, 1, true);
            // Zero or negative entry: FUN_020182C8, then FUN_02019174 with that result first and
            // 63 << 24 second.
            uint tmp52 = unchecked(ctx.R0 << 12);
            ctx.N = (int)tmp52 < 0;
            ctx.Z = tmp52 == 0;
            ctx.C = (ctx.R0 & 1048576u) != 0u;
            ctx.R0 = tmp52;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36187523u;
            Recomp.PushActiveCall(36187522u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187522u)) return;
            goto L_02282D82;

        L_02282D82:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187520u, 4, true);
            ctx.R1 = 63u;
            uint tmp53 = unchecked(ctx.R1 << 24);
            ctx.N = (int)tmp53 < 0;
            ctx.Z = tmp53 == 0;
            ctx.C = (ctx.R1 & 256u) != 0u;
            ctx.R1 = tmp53;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36187531u;
            Recomp.PushActiveCall(36187530u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187530u)) return;
            goto L_02282D8A;

        L_02282D8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187520u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36187535u;
            Recomp.PushActiveCall(36187534u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36187534u)) return;
            goto L_02282D8E;

        L_02282D8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187520u, 3, true);
            // Unlike the first half, no 24576 is added: the value for R4+36 is the word at R5+12
            // plus the R0 from FUN_020189D8.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(36187542u, true);
            goto L_02282D96;

        L_02282D94:
            Scheduler.Cycles += CPUTiming.FetchCycles(36187520u, 1, true);
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            goto L_02282D96;

        L_02282D96:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36187520u, 5, true);
            // Stores the offset at R4+36 and the word at R5+16 at R4+40 as is; the first half
            // stored that word minus 49152. R0 then takes ctx.R7 as the result.
            Memory.Write32(ctx.R4 + 36u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            Memory.Write32(ctx.R4 + 40u, ctx.R0);
            uint tmp54 = ctx.R7;
            uint imm14 = 0u;
            uint tmp55 = tmp54 + imm14;
            ctx.N = (int)tmp55 < 0;
            ctx.Z = tmp55 == 0;
            ctx.C = tmp55 < tmp54; // Carry
            ctx.V = (int)((tmp54 ^ tmp55) & (imm14 ^ tmp55)) < 0;
            ctx.R0 = tmp55;
            // Reloads R1 to R7 from the frame, pops the saved R14 into _ret and raises R13 by 32
            // to undo the prologue. R1 to R3 get whatever was last stored in their slots by the
            // call setup, not necessarily their entry values.
            uint _stackPtr = ctx.R13;
            ctx.R1 = Memory.Read32(_stackPtr);
            ctx.R2 = Memory.Read32(_stackPtr + 4u);
            ctx.R3 = Memory.Read32(_stackPtr + 8u);
            ctx.R4 = Memory.Read32(_stackPtr + 12u);
            ctx.R5 = Memory.Read32(_stackPtr + 16u);
            ctx.R6 = Memory.Read32(_stackPtr + 20u);
            ctx.R7 = Memory.Read32(_stackPtr + 24u);
            uint _ret = Memory.Read32(_stackPtr + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackPtr, 8, false);
            ctx.R13 = _stackPtr + 32u;
            // Charges the return jump, with bit 0 of _ret passed as the mode argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
            // A return address equal to the entry link value (both with bit 0 cleared) is a plain
            // return. Any other address is searched through nested range tests and switches over
            // labels in this method; a match continues the body there with the registers just
            // restored.
            if ((_ret & ~1u) != _liveReturn)
            {
                uint _diffResume = _ret & ~1u;
                if (_diffResume <= 36187172u)
                {
                    if (_diffResume <= 36187018u)
                    {
                        if (_diffResume <= 36186950u)
                        {
                            switch (_diffResume)
                            {
                                case 36186868u: goto L_02282AF4;
                                case 36186906u: goto L_02282B1A;
                                case 36186950u: goto L_02282B46;
                            }
                        }
                        else
                        {
                            switch (_diffResume)
                            {
                                case 36186998u: goto L_02282B76;
                                case 36187000u: goto L_02282B78;
                                case 36187018u: goto L_02282B8A;
                            }
                        }
                    }
                    else
                    {
                        if (_diffResume <= 36187134u)
                        {
                            switch (_diffResume)
                            {
                                case 36187032u: goto L_02282B98;
                                case 36187094u: goto L_02282BD6;
                                case 36187134u: goto L_02282BFE;
                            }
                        }
                        else
                        {
                            switch (_diffResume)
                            {
                                case 36187156u: goto L_02282C14;
                                case 36187160u: goto L_02282C18;
                                case 36187172u: goto L_02282C24;
                            }
                        }
                    }
                }
                else
                {
                    if (_diffResume <= 36187384u)
                    {
                        if (_diffResume <= 36187208u)
                        {
                            switch (_diffResume)
                            {
                                case 36187176u: goto L_02282C28;
                                case 36187184u: goto L_02282C30;
                                case 36187208u: goto L_02282C48;
                            }
                        }
                        else
                        {
                            switch (_diffResume)
                            {
                                case 36187234u: goto L_02282C62;
                                case 36187370u: goto L_02282CEA;
                                case 36187384u: goto L_02282CF8;
                            }
                        }
                    }
                    else
                    {
                        if (_diffResume <= 36187454u)
                        {
                            switch (_diffResume)
                            {
                                case 36187424u: goto L_02282D20;
                                case 36187444u: goto L_02282D34;
                                case 36187454u: goto L_02282D3E;
                            }
                        }
                        else
                        {
                            if (_diffResume <= 36187530u)
                            {
                                switch (_diffResume)
                                {
                                    case 36187516u: goto L_02282D7C;
                                    case 36187530u: goto L_02282D8A;
                                }
                            }
                            else
                            {
                                switch (_diffResume)
                                {
                                    case 36187540u: goto L_02282D94;
                                    case 36187542u: goto L_02282D96;
                                }
                            }
                        }
                    }
                }

                // An unmatched address from 36186858 (entry + 2) up to 722 bytes further lies
                // inside this method but has no label, so a JumpError is thrown. The unsigned
                // subtraction also excludes lower addresses, which wrap to large values. Example:
                // 36187002 gives 144 and throws; 36186856 wraps and does not.
                if (_diffResume - 36186858u < 722u)
                    throw Recomp.JumpError("OV2_FUN_02282AE8", 36187550u, _ret);
                // Any other address goes to Recomp: IndirectJump runs the code at _ret, then
                // TailJump continues at the R14 captured before it, with the caller's return.
                uint _target = ctx.R14;
                Recomp.IndirectJump(ctx, _ret);
                Recomp.TailJump(ctx, _target, _liveReturn);
            }

            // Copies bit 0 of the popped address into CPSR bit 5, the ARM Thumb state bit, and
            // leaves every other CPSR bit as it was.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (_ret & 1u) << 5, 255);
        }
    }
}
