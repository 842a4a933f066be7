/*
 * Four ARM Thumb routines run against a RecompContext. They charge fetch and memory cycles to
 * Scheduler.Cycles, let HandleEvents run once the total reaches NextEvent, and push and pop
 * register frames on the guest stack in Memory. They share one record layout, reached through R0:
 * a flag halfword at +22, a 64-halfword buffer at +24, a word at +152 and a signed halfword at
 * +156. FUN_020CFE74 fills the record from its arguments and clears the buffer; FUN_020CFEEC and
 * FUN_020CFF34 first test a new value and, only on a change, call FUN_02025A54 and FUN_0203C1A0,
 * point +152 at the buffer and set bit 0 of +22. FUN_020CFF2C only hands control to Thumb address
 * 0x020CFF35, the entry of FUN_020CFF34. Each call site has a resume label, so a pending resume
 * skips the prologue and continues after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills the record at R0. The halfwords of R2 and R3 go to +8 and +10, signed
            /// halfwords from caller stack offsets 0, 4 and 8 go to +12, +14 and +20, and the word
            /// at caller offset 12 goes to +16. It then zeroes the buffer, stores 0xFFFF at +156
            /// and zero at +152. Only when R1 is non-zero does it pass R1 to FUN_02025A54 and
            /// FUN_0203C1A0 and point +152 at the buffer.
            /// </summary>
            public static void FUN_020CFE74(RecompContext ctx)
            {
                NoteEntry(0x020CFE74u);
                // Bit 0 of LR is the Thumb bit, so it is cleared before popped return addresses
                // are compared with it; a match means a plain return to the caller.
                uint returnTarget = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the matching call or loop
                // head, so the prologue's push is skipped and the frame already on the guest stack
                // is used.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020CFEC2u)) goto L0;
                    if (TakePendingResume(0x020CFED8u)) goto L1;
                    if (TakePendingResume(0x020CFEE2u)) goto L2;
                    if (TakePendingResume(0x020CFEEAu)) goto L3;
                }

                // Cycles for the whole straight-line entry block are charged up front.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE60u, 6, true) + CPUTiming.FetchCycles(0x020CFE80u, 16, true) + CPUTiming.FetchCycles(0x020CFEA0u, 16, true) + CPUTiming.FetchCycles(0x020CFEC0u, 1, true);
                NoteBlock(ctx, 0x020CFE74u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFE74u);
                {
                    // Pushes R3, R4, R5 and LR as a 16-byte frame with the lowest register at the
                    // lowest address; the epilogue reads them back in the same order, and
                    // SequentialSaving credits back cycles for the four sequential stores.
                    uint t1 = ctx.R13;
                    uint t0 = t1 - 16u;
                    Memory.Write32(t0, ctx.R3);
                    Memory.Write32(t0 + 4u, ctx.R4);
                    Memory.Write32(t0 + 8u, ctx.R5);
                    Memory.Write32(t0 + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
                    ctx.R13 = t1 - 16u;
                }

                // R5 holds the record pointer and R4 the R1 argument for the rest of the function.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // After the 16-byte push the caller's stack arguments start at SP+16, so SP+28 is
                // the fourth one.
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                // Three read-modify-write passes on the flag halfword at +22: bit 0 is cleared
                // then set (net: set), bit 1 is set, then bit 2 is cleared; for example 0x0004
                // becomes 0x0005, 0x0007, then 0x0003.
                ctx.R1 = Loads.Halfword(ctx.R5 + 22u);
                Memory.Write32(ctx.R5 + 16u, ctx.R0);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R5 + 22u);
                ctx.R0 = 2u;
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R2);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R0);
                Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R3);
                ctx.R1 = Loads.Halfword(ctx.R5 + 22u);
                ctx.R0 = 4u;
                // R2 points at the first stack argument; each signed halfword read from it is
                // truncated back to 16 bits when stored.
                ctx.R2 = ctx.R13 + 16u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 0u;
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R1);
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                ctx.R3 = 8u;
                Memory.Write16(ctx.R5 + 12u, (ushort)ctx.R1);
                ctx.R1 = 4u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Memory.Write16(ctx.R5 + 14u, (ushort)ctx.R1);
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
                // 8 - 9 wraps to 0xFFFFFFFF, so 0xFFFF goes to +156; FUN_020CFEEC later reads it
                // back sign-extended as -1.
                ctx.R3 = ctx.R3 - 9u;
                ctx.R2 = ctx.R0;
                Memory.Write16(ctx.R5 + 20u, (ushort)ctx.R1);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 156u;
                Memory.Write16(ctx.R1, (ushort)ctx.R3);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 152u;
                // R0 and R2 are both zero here, so +152 is cleared, R0 becomes the loop index and
                // R2 the value stored by the loop.
                Memory.Write32(ctx.R1, ctx.R0);
            // Zeroes one halfword per pass at +24 + 2*index; index 63 writes +150, so the pass
            // covers +24 through +151.
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEC0u, 6, true);
                NoteBlock(ctx, 0x020CFEC2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFEC2u);
                ctx.R1 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write16(ctx.R1 + 24u, (ushort)ctx.R2);
                {
                    // A signed compare of the incremented index with 64; N != V means less than,
                    // so the loop ends right after index 63 is written.
                    uint t2 = ctx.R0;
                    uint t3 = 64u;
                    uint t0 = t2 - t3;
                    ctx.N = ((int)t0 < 0);
                    ctx.V = ((int)((t2 ^ t3) & (t2 ^ t0)) < 0);
                }

                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEC2u, true);
                    goto L0;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEC0u, 2, true);
                {
                    uint t4 = ctx.R4;
                    uint t5 = 0u;
                    uint t0 = t4 - t5;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t4 >= t5);
                    ctx.V = ((int)((t4 ^ t5) & (t4 ^ t0)) < 0);
                }

                // A zero R1 argument skips both calls and leaves +152 at zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEEAu, true);
                    goto L3;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEC0u, 3, true);
                {
                    // Adding zero is a flag-setting copy of R4 into R0, the argument for
                    // FUN_02025A54.
                    uint t6 = ctx.R4;
                    uint t7 = 0u;
                    uint t8 = t6 + t7;
                    ctx.N = ((int)t8 < 0);
                    ctx.Z = (t8 == 0u);
                    ctx.C = (t8 < t6);
                    ctx.V = ((int)((t6 ^ t8) & (t7 ^ t8)) < 0);
                    ctx.R0 = t8;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A54u, true);
                ctx.R14 = (uint)0x020CFED9u;
                // LR is set to the next instruction with bit 0 set for Thumb. If the callee comes
                // back while unwinding, this function returns too unless TryResumeAt accepts this
                // call site, in which case it carries on at L1.
                PushActiveCall(0x020CFED8u); Funcs.FUN_02025A54(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFED8u)) return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEC0u, 4, true) + CPUTiming.FetchCycles(0x020CFEE0u, 1, true);
                // The second call gets the buffer address in R0 and the R1 argument again in R1.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 24u;
                {
                    uint t9 = ctx.R4;
                    uint t10 = 0u;
                    uint t0 = t9 + t10;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t9);
                    ctx.V = ((int)((t9 ^ t0) & (t10 ^ t0)) < 0);
                    ctx.R1 = t0;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
                ctx.R14 = (uint)0x020CFEE3u;
                PushActiveCall(0x020CFEE2u); Funcs.FUN_0203C1A0(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFEE2u)) return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEE0u, 4, true);
                // R0 is reset to the buffer address, dropping whatever FUN_0203C1A0 left there,
                // and R5 becomes the address of +152, which then receives that buffer pointer.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 24u;
                {
                    uint t11 = ctx.R5;
                    uint t12 = 152u;
                    uint t0 = t11 + t12;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t11);
                    ctx.V = ((int)((t11 ^ t0) & (t12 ^ t0)) < 0);
                    ctx.R5 = t0;
                }

                Memory.Write32(ctx.R5, ctx.R0);
            L3:
                uint returnAddress, target;
                // Each pass pops R3, R4, R5 and the saved return address. A return to the entry LR
                // ends at L4; a return to 0x020CFEC2 re-enters the clearing loop; a return to
                // 0x020CFEEA, this epilogue, pops another frame.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CFEE0u, 1, true);
                    uint sp = ctx.R13;
                    ctx.R3 = Memory.Read32(sp);
                    ctx.R4 = Memory.Read32(sp + 4u);
                    ctx.R5 = Memory.Read32(sp + 8u);
                    returnAddress = Memory.Read32(sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & ~1u) == returnTarget)
                    {
                        goto L4;
                    }

                    target = returnAddress & ~1u;
                    if (target == 0x020CFEC2u)
                    {
                        goto L0;
                    }
                } while (target == 0x020CFEEAu);

                // Addresses 0x020CFE76 through 0x020CFEEB lie inside this function but have no
                // label here, so they raise a JumpError; any other address goes through
                // IndirectJump, then TailJump with the LR saved before the jump.
                if ((returnAddress & ~1u) - 0x020CFE76u < 118u) throw Recomp.JumpError("FUN_020CFE74", 0x020CFEEAu, returnAddress);
                {
                    uint t14 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, t14, returnTarget);
                }
            // On a normal return, the Thumb bit 0x20 in CPSR is set from bit 0 of the return
            // address.
            L4:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Stores R1 into the signed halfword at +156 when it differs. On a change it calls
            /// FUN_02025A54 with R2 and FUN_0203C1A0 with the buffer and R2, points +152 at the
            /// buffer and sets bit 0 of +22. R0 comes back 0 when nothing changed and the address
            /// of +152 otherwise.
            /// </summary>
            public static void FUN_020CFEEC(RecompContext ctx)
            {
                NoteEntry(0x020CFEECu);
                uint returnTarget = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020CFF08u)) goto L0;
                    if (TakePendingResume(0x020CFF12u)) goto L1;
                    if (TakePendingResume(0x020CFF28u)) goto L2;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEE0u, 8, true);
                NoteBlock(ctx, 0x020CFEECu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFEECu);
                {
                    uint t1 = ctx.R13;
                    uint t0 = t1 - 16u;
                    Memory.Write32(t0, ctx.R3);
                    Memory.Write32(t0 + 4u, ctx.R4);
                    Memory.Write32(t0 + 8u, ctx.R5);
                    Memory.Write32(t0 + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
                    ctx.R13 = t1 - 16u;
                }

                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R2;
                // +156 is read sign-extended and compared with all 32 bits of R1: after
                // FUN_020CFE74 it reads 0xFFFFFFFF, so R1 = 0xFFFFFFFF matches and returns early
                // while R1 = 0x0000FFFF does not.
                ctx.R2 = 156u;
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                ctx.R0 = 0u;
                {
                    uint t2 = ctx.R2;
                    uint t3 = ctx.R1;
                    uint t0 = t2 - t3;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t2 >= t3);
                    ctx.V = ((int)((t2 ^ t3) & (t2 ^ t0)) < 0);
                }

                // Equal values leave R0 at 0 and skip every write and call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF28u, true);
                    goto L2;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFEE0u, 2, true) + CPUTiming.FetchCycles(0x020CFF00u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 156u;
                // The new value is stored before either call, so +156 is already updated if a call
                // unwinds.
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                {
                    uint t4 = ctx.R4;
                    uint t5 = 0u;
                    uint t0 = t4 + t5;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t4);
                    ctx.V = ((int)((t4 ^ t0) & (t5 ^ t0)) < 0);
                    ctx.R0 = t0;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A54u, true);
                ctx.R14 = (uint)0x020CFF09u;
                // As in FUN_020CFE74, an unwinding return leaves here unless TryResumeAt accepts
                // this call site.
                PushActiveCall(0x020CFF08u); Funcs.FUN_02025A54(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFF08u)) return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF00u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 24u;
                {
                    uint t6 = ctx.R4;
                    uint t7 = 0u;
                    uint t0 = t6 + t7;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t6);
                    ctx.V = ((int)((t6 ^ t0) & (t7 ^ t0)) < 0);
                    ctx.R1 = t0;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
                ctx.R14 = (uint)0x020CFF13u;
                PushActiveCall(0x020CFF12u); Funcs.FUN_0203C1A0(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFF12u)) return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF00u, 7, true) + CPUTiming.FetchCycles(0x020CFF20u, 4, true);
                // R1 becomes the buffer address and R0 the address of +152; R0 keeps that address
                // as the return value.
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R1 + 24u;
                {
                    uint t8 = ctx.R0;
                    uint t9 = 152u;
                    uint t0 = t8 + t9;
                    ctx.C = (t0 < t8);
                    ctx.V = ((int)((t8 ^ t0) & (t9 ^ t0)) < 0);
                    ctx.R0 = t0;
                }

                Memory.Write32(ctx.R0, ctx.R1);
                // Bit 0 of +22 is cleared then set, so it ends set; the final OR also sets N and Z
                // from the result.
                ctx.R1 = Loads.Halfword(ctx.R5 + 22u);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1u;
                {
                    uint t10 = ctx.R1;
                    uint t11 = ctx.R0;
                    uint t0 = t10 | t11;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.R1 = t0;
                }

                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R1);
            L2:
                uint returnAddress;
                // Pops R3, R4, R5 and the return address; a return to 0x020CFF28, this epilogue,
                // pops again, and a match with the entry LR breaks out.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CFF20u, 1, true);
                    uint sp = ctx.R13;
                    ctx.R3 = Memory.Read32(sp);
                    ctx.R4 = Memory.Read32(sp + 4u);
                    ctx.R5 = Memory.Read32(sp + 8u);
                    returnAddress = Memory.Read32(sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    {
                        uint t12 = returnAddress & ~1u;
                        if (t12 != returnTarget)
                        {
                            if (t12 == 0x020CFF28u)
                            {
                                continue;
                            }

                            // Addresses 0x020CFEEE through 0x020CFF29 fall inside this function
                            // without a label here, so they raise a JumpError.
                            if (t12 - 0x020CFEEEu < 60u) throw Recomp.JumpError("FUN_020CFEEC", 0x020CFF28u, returnAddress);
                            uint t13 = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, t13, returnTarget);
                        }
                    }

                    break;
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Loads the literal 0x020CFF35 into R3 and branches to it: bit 0 selects Thumb, and
            /// with it cleared the address is FUN_020CFF34's entry. That target differs from the
            /// return target and lies outside the 0x020CFF2E to 0x020CFF33 range that raises a
            /// JumpError, so control passes through IndirectJump and then TailJump with the saved
            /// LR. Apart from R3, the registers reach the target unchanged.
            /// </summary>
            public static void FUN_020CFF2C(RecompContext ctx)
            {
                NoteEntry(0x020CFF2Cu);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF20u, 2, true);
                NoteBlock(ctx, 0x020CFF2Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFF2Cu);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CFF30u);
                ctx.R3 = 0x020CFF35u;
                uint jumpAddress = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1u) != 0u);
                {
                    uint t1 = jumpAddress & ~1u;
                    if (t1 != returnTarget)
                    {
                        if (t1 - 0x020CFF2Eu < 6u) throw Recomp.JumpError("FUN_020CFF2C", 0x020CFF2Eu, jumpAddress);
                        uint t0 = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpAddress);
                        Recomp.TailJump(ctx, t0, returnTarget);
                    }
                }

                // Here the Thumb bit is taken from bit 0 of LR rather than from the jump address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Compares the zero-terminated halfword string at R1 with the buffer at +24 of the
            /// record in R0. Only if they differ does it call FUN_02025A54 with the string and
            /// FUN_0203C1A0 with the buffer and the string, point +152 at the buffer and set bit 0
            /// of +22. R0 returns 1 for a change and 0 otherwise.
            /// </summary>
            public static void FUN_020CFF34(RecompContext ctx)
            {
                NoteEntry(0x020CFF34u);
                uint returnTarget = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020CFF44u)) goto L0;
                    if (TakePendingResume(0x020CFF4Eu)) goto L1;
                    if (TakePendingResume(0x020CFF52u)) goto L2;
                    if (TakePendingResume(0x020CFF5Eu)) goto L3;
                    if (TakePendingResume(0x020CFF68u)) goto L4;
                    if (TakePendingResume(0x020CFF72u)) goto L5;
                    if (TakePendingResume(0x020CFF88u)) goto L6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF20u, 6, true) + CPUTiming.FetchCycles(0x020CFF40u, 2, true);
                NoteBlock(ctx, 0x020CFF34u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFF34u);
                {
                    uint t1 = ctx.R13;
                    uint t0 = t1 - 16u;
                    Memory.Write32(t0, ctx.R4);
                    Memory.Write32(t0 + 4u, ctx.R5);
                    Memory.Write32(t0 + 8u, ctx.R6);
                    Memory.Write32(t0 + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
                    ctx.R13 = t1 - 16u;
                }

                // R5 keeps the record and R6 the string; R4 is the differs flag, while R0 and R1
                // walk the string and the buffer.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = ctx.R5;
                ctx.R4 = 0u;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R1 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF52u, true);
                goto L2;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 3, true);
                NoteBlock(ctx, 0x020CFF44u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFF44u);
                // Equal halfwords continue at L1, which advances both pointers by 2.
                ctx.R3 = Loads.Halfword(ctx.R1);
                {
                    uint t2 = ctx.R2 - ctx.R3;
                    ctx.Z = (t2 == 0u);
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF4Eu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 2, true);
                    // The first unequal pair sets the differs flag and ends the scan.
                    ctx.R4 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF5Eu, true);
                    goto L3;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 2, true);
                ctx.R0 = ctx.R0 + 2u;
                ctx.R1 = ctx.R1 + 2u;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 3, true);
                // The scan goes on while either side has a non-zero halfword. A string A against a
                // buffer AB matches at index 0, then reads 0 against B and sets R4; two equal
                // strings reach both terminators with R4 still 0.
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.Z = (ctx.R2 == 0u);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF44u, true);
                    goto L0;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 3, true);
                ctx.R3 = Loads.Halfword(ctx.R1);
                ctx.Z = (ctx.R3 == 0u);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF44u, true);
                    goto L0;
                }

            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF40u, 1, true) + CPUTiming.FetchCycles(0x020CFF60u, 1, true);
                // A zero R4 means the strings were identical, so the function returns 0 without
                // calls or writes.
                ctx.Z = (ctx.R4 == 0u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF88u, true);
                    goto L6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF60u, 3, true);
                {
                    uint t3 = ctx.R6;
                    uint t4 = 0u;
                    uint t0 = t3 + t4;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t3);
                    ctx.V = ((int)((t3 ^ t0) & (t4 ^ t0)) < 0);
                    ctx.R0 = t0;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A54u, true);
                ctx.R14 = (uint)0x020CFF69u;
                PushActiveCall(0x020CFF68u); Funcs.FUN_02025A54(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFF68u)) return;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF60u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 24u;
                {
                    uint t5 = ctx.R6;
                    uint t6 = 0u;
                    uint t0 = t5 + t6;
                    ctx.N = ((int)t0 < 0);
                    ctx.Z = (t0 == 0u);
                    ctx.C = (t0 < t5);
                    ctx.V = ((int)((t5 ^ t0) & (t6 ^ t0)) < 0);
                    ctx.R1 = t0;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
                ctx.R14 = (uint)0x020CFF73u;
                PushActiveCall(0x020CFF72u); Funcs.FUN_0203C1A0(ctx); PopActiveCall();if (IsUnwinding && !TryResumeAt(0x020CFF72u)) return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFF60u, 7, true) + CPUTiming.FetchCycles(0x020CFF80u, 4, true);
                // After both calls, +152 receives the buffer address and bit 0 of +22 ends set, as
                // in FUN_020CFEEC.
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R1 + 24u;
                ctx.R0 = ctx.R0 + 152u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R5 + 22u);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R0);
            L6:
                uint returnAddress, target;
                do
                {
                    // R0 takes the differs flag as the return value before the pop restores the
                    // caller's R4.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CFF80u, 2, true);
                    {
                        uint t7 = ctx.R4;
                        uint t8 = 0u;
                        uint t0 = t7 + t8;
                        ctx.N = ((int)t0 < 0);
                        ctx.Z = (t0 == 0u);
                        ctx.C = (t0 < t7);
                        ctx.V = ((int)((t7 ^ t0) & (t8 ^ t0)) < 0);
                        ctx.R0 = t0;
                    }

                    uint sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4u);
                    ctx.R6 = Memory.Read32(sp + 8u);
                    returnAddress = Memory.Read32(sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & ~1u) == returnTarget)
                    {
                        goto L7;
                    }

                    target = returnAddress & ~1u;
                    // Return addresses that name a scan label or the post-scan test resume there,
                    // and 0x020CFF88, this epilogue, pops another frame.
                    switch (target)
                    {
                        case 0x020CFF44u: goto L0;
                        case 0x020CFF4Eu: goto L1;
                        case 0x020CFF52u: goto L2;
                        case 0x020CFF5Eu: goto L3;
                    }
                } while (target == 0x020CFF88u);

                // Other addresses from 0x020CFF36 through 0x020CFF8B lie inside this function and
                // raise a JumpError; the rest go through IndirectJump and TailJump.
                if ((returnAddress & ~1u) - 0x020CFF36u < 86u) throw Recomp.JumpError("FUN_020CFF34", 0x020CFF8Au, returnAddress);
                {
                    uint t10 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, t10, returnTarget);
                }
            L7:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xFF);
            }
        }
    }
}
