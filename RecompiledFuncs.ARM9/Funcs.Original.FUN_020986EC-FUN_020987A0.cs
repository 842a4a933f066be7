/*
 * Four Thumb routines that work on the shared RecompContext registers and the global Cycles
 * counter. Each charges fetch, literal-load and branch costs as it runs, and calls HandleEvents
 * once Cycles reaches NextEvent. The two larger routines take an object pointer in R0. They call
 * FUN_020986D8 on it, fill in fixed fields and clamp the value at +84 into a range. They then pass
 * the headroom below the upper bound to FUN_020185E8 and keep the result, adjusted, at +88.
 * FUN_02098794 keeps R0 across a call to FUN_0202B05C and returns it, and FUN_020987A0 only
 * returns through LR.
 */
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 = object, R1, R2 and R3 as inputs, and returns the object pointer in R0. Every
        /// outgoing call is wrapped in PushActiveCall/PopActiveCall so the scheduler can unwind it
        /// and later re-enter at the labelled return address.
        /// </summary>
        public static void FUN_020986EC(RecompContext ctx)
        {
            NoteEntry(0x020986EC);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell an ordinary return from any other destination.
            var entryLR = ctx.R14 & ~1u;
            // On re-entry after an unwound call, the first matching TakePendingResume jumps
            // straight to the code after that call and skips the prologue. If none matches, the
            // function runs from the top.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020986FA)) goto label_020986FA;
                if (TakePendingResume(0x02098714)) goto label_02098714;
                if (TakePendingResume(0x0209871A)) goto label_0209871A;
                if (TakePendingResume(0x0209871C)) goto label_0209871C;
                if (TakePendingResume(0x02098728)) goto label_02098728;
                if (TakePendingResume(0x02098736)) goto label_02098736;
            }
            // Fetch costs are charged against 32-byte-aligned addresses with an instruction count.
            // The event check runs before any register or memory is changed, so HandleEvents sees
            // the state at entry.
            Cycles += FetchCycles(0x020986E0, 7, true);
            NoteBlock(ctx, 0x020986EC);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020986EC);

            uint _sp38_next = ctx.R13;
            uint addr8 = _sp38_next - 24;
            // STMDB stores R3–R7 and LR below SP, lowest register at the lowest address. SP is
            // lowered by 24 only after all six words are written.
            Write32(addr8, ctx.R3);
            Write32(addr8 + 4, ctx.R4);
            Write32(addr8 + 8, ctx.R5);
            Write32(addr8 + 12, ctx.R6);
            Write32(addr8 + 16, ctx.R7);
            Write32(addr8 + 20, ctx.R14);
            Cycles -= SequentialSaving(addr8, 6, true); // STMDB
            ctx.R13 = _sp38_next - 24;
            // R5 holds the object pointer for the rest of the function, R6 and R4 keep R1 and R2,
            // and R7 copies R3. R0–R3 are left as passed, so FUN_020986D8 receives the same
            // arguments.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            {
                uint rn = ctx.R3;
                uint op2 = (uint)0;
                uint rd = rn + op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                ctx.R7 = rd;
            }
            Cycles += JumpCycles(0x020986D8, true); // BL
            // Bit 0 of the return address is set so the callee returns in Thumb state.
            ctx.R14 = 0x020986FB;
            PushActiveCall(0x020986FA);
            Funcs.FUN_020986D8(ctx);
            PopActiveCall();
            // If the scheduler is unwinding and cannot resume here, the function returns at once
            // without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x020986FA)) return;

            label_020986FA:
            Cycles += FetchCycles(0x020986E0, 3, true) + FetchCycles(0x02098700, 8, true);
            Cycles += ReadWordCycles(0x0209873C);
            // ReadWordCycles charges for reading this constant from the literal pool at
            // 0x0209873C, and the constant becomes the object's first word.
            ctx.R0 = 34635620;
            // The halfword at +80 is built from R2 before clamping and is truncated to 16 bits.
            // For example, R2 = 300 stores 4800 here even though +84 is later clamped to 255.
            ctx.R1 = ctx.R4 << 4;
            Write32(ctx.R5, (uint)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 80;
            Write32(ctx.R5 + 28, ctx.R6);
            // Only the low byte of R3 is kept at +24. It is read again near the end to choose the
            // value at +88.
            Write8(ctx.R5 + 24, (byte)ctx.R7);
            Write32(ctx.R5 + 84, ctx.R4);
            Write16(ctx.R0, (ushort)ctx.R1);

            {
                // CMP R4,#4 with a signed test: only N and V are needed for BGE. A negative R2
                // such as 0xFFFFFFFF counts as -1 and takes the lower clamp.
                uint rn = ctx.R4;
                uint op2 = 4;
                uint rd = rn - op2;
                ctx.N = (int)rd < 0; ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
            }
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x02098714, true); // BGE
                goto label_02098714;
            }
            Cycles += FetchCycles(0x02098700, 2, true);
            // Below 4, the lower bound goes to the shared store at 0x0209871A.
            ctx.R0 = 4;
            Cycles += JumpCycles(0x0209871A, true); // B
            goto label_0209871A;

            label_02098714:
            Cycles += FetchCycles(0x02098700, 2, true);
            {
                uint rn = ctx.R4;
                uint op2 = 255;
                uint rd = rn - op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
            }
            // Z or N≠V means R2 ≤ 255 signed. The value is already in range, so the store is
            // skipped and +84 keeps R2.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0209871C, true); // BLE
                goto label_0209871C;
            }
            Cycles += FetchCycles(0x02098700, 1, true);
            // Above 255, the upper bound falls through into the shared store.
            ctx.R0 = 255;

            label_0209871A:
            Cycles += FetchCycles(0x02098700, 1, true);
            Write32(ctx.R5 + 84, ctx.R0);

            label_0209871C:
            Cycles += FetchCycles(0x02098700, 2, true) + FetchCycles(0x02098720, 4, true);
            // +84 is read back from memory so all three paths give the clamped value. R0 = 255 −
            // value lies in 0..251. For example, R2 = 10 gives R0 = 245, and R2 = 1000 gives R0 =
            // 0.
            ctx.R1 = Loads.Word(ctx.R5 + 84);
            ctx.R0 = 255;
            {
                uint rn = ctx.R0;
                uint op2 = ctx.R1;
                uint rd = rn - op2;
                ctx.C = rn >= op2;
                ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
                ctx.R0 = rd;
            }
            {
                // MOVS R1,#23 supplies the second argument and sets N and Z. C and V still come
                // from the subtraction above.
                uint rd = 23;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.R1 = rd;
            }
            Cycles += JumpCycles(33654248, false);
            ctx.R14 = 0x02098729;
            PushActiveCall(0x02098728);
            // FUN_020185E8 receives R0 and R1, and only its R0 result is used afterwards.
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02098728)) return;

            label_02098728:
            Cycles += FetchCycles(0x02098720, 5, true);
            // +88 is the call's result plus 5. It is overwritten below when the byte at +24 is
            // zero.
            ctx.R0 = ctx.R0 + 5;
            Write32(ctx.R5 + 88, ctx.R0);

            ctx.R0 = Read8(ctx.R5 + 24);
            {
                uint rd = ctx.R0;
                ctx.Z = rd == 0;
            }
            // A nonzero byte at +24, taken from the original R3, keeps the computed value. Zero
            // replaces it with 12.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02098736, true); // BNE
                goto label_02098736;
            }
            Cycles += FetchCycles(0x02098720, 2, true);
            ctx.R0 = 12;
            Write32(ctx.R5 + 88, ctx.R0);

            label_02098736:
            do
            {
                Cycles += 1 + FetchCycles(0x02098720, 2, true);
                {
                    // ADDS R0,R5,#0 returns the object pointer in R0. The flags it sets are not
                    // tested before the return.
                    uint rn = ctx.R5;
                    uint op2 = (uint)0;
                    uint rd = rn + op2;
                    ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                    ctx.C = rd < rn;
                    ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                    ctx.R0 = rd;
                }
                uint addr9 = ctx.R13;
                ctx.R3 = Read32(addr9);
                ctx.R4 = Read32(addr9 + 4);
                ctx.R5 = Read32(addr9 + 8);
                ctx.R6 = Read32(addr9 + 12);
                ctx.R7 = Read32(addr9 + 16);
                // The popped PC word, whose bit 0 selects Thumb or ARM state for the destination.
                uint _loaded10 = Read32(addr9 + 20);
                Cycles -= SequentialSaving(addr9, 6, false); // LDMIA
                ctx.R13 = addr9 + 24;
                Cycles += JumpCycles(_loaded10, (_loaded10 & 1) != 0);
                // A popped address equal to the entry LR is an ordinary return, so break leaves
                // the do/while(false) block.
                if ((_loaded10 & ~1u) == entryLR)
                {
                    // Return to test caller
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded10 & 1u) << 5), 0xFF);
                    break;
                }
                // A popped address that matches one of this function's labels continues inside the
                // body as a jump.
                switch (_loaded10 & ~1u)
                {
                    case 0x02098714: goto label_02098714;
                    case 0x0209871A: goto label_0209871A;
                    case 0x0209871C: goto label_0209871C;
                    case 0x02098736: goto label_02098736;
                    default:
                        {
                            var _dest = _loaded10 & ~1u;
                            // Unsigned subtraction makes this a range test. Unlisted addresses
                            // from 0x020986EE up to 0x0209873F throw JumpError, while addresses
                            // below the start wrap to large values and pass. For example,
                            // 0x020986F0 gives 2 and throws, but 0x020986E0 passes.
                            if (_dest - 0x020986EE < 0x52u)
                                throw JumpError("FUN_020986EC", 0x02098738, _loaded10);
                            var _savedLR = ctx.R14;
                            // Any other destination runs through IndirectJump. TailJump then gets
                            // the LR saved before that jump together with the entry LR.
                            IndirectJump(ctx, _loaded10);
                            TailJump(ctx, _savedLR, entryLR);
                            // The Thumb bit in CPSR (bit 5) is set from bit 0 of the return
                            // address, so the caller continues in the state it was called from.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded10 & 1u) << 5), 0xFF);
                        }
                        break;
                }
            } while (false);
        }
        /// <summary>
        /// Same steps as FUN_020986EC, with a different constant at offset 0. The clamp range is
        /// 2..128, the second argument is 11 and the addend is 7.
        /// </summary>
        public static void FUN_02098740(RecompContext ctx)
        {
            NoteEntry(0x02098740);
            var entryLR = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0209874E)) goto label_0209874E;
                if (TakePendingResume(0x02098768)) goto label_02098768;
                if (TakePendingResume(0x0209876E)) goto label_0209876E;
                if (TakePendingResume(0x02098770)) goto label_02098770;
                if (TakePendingResume(0x0209877C)) goto label_0209877C;
                if (TakePendingResume(0x0209878A)) goto label_0209878A;
            }
            Cycles += FetchCycles(0x02098740, 7, true);
            NoteBlock(ctx, 0x02098740);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x02098740);

            uint _sp38_next = ctx.R13;
            uint addr13 = _sp38_next - 24;
            Write32(addr13, ctx.R3);
            Write32(addr13 + 4, ctx.R4);
            Write32(addr13 + 8, ctx.R5);
            Write32(addr13 + 12, ctx.R6);
            Write32(addr13 + 16, ctx.R7);
            Write32(addr13 + 20, ctx.R14);
            Cycles -= SequentialSaving(addr13, 6, true); // STMDB
            ctx.R13 = _sp38_next - 24;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            {
                uint rn = ctx.R3;
                uint op2 = (uint)0;
                uint rd = rn + op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                ctx.R7 = rd;
            }
            Cycles += JumpCycles(0x020986D8, true); // BL
            ctx.R14 = 0x0209874F;
            PushActiveCall(0x0209874E);
            Funcs.FUN_020986D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209874E)) return;

            label_0209874E:
            Cycles += FetchCycles(0x02098740, 9, true) + FetchCycles(0x02098760, 2, true);
            Cycles += ReadWordCycles(0x02098790);
            // ReadWordCycles charges for this literal, read from 0x02098790.
            ctx.R0 = 34635676;
            ctx.R1 = ctx.R4 << 4;
            Write32(ctx.R5, (uint)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 80;
            Write32(ctx.R5 + 28, ctx.R6);
            Write8(ctx.R5 + 24, (byte)ctx.R7);
            Write32(ctx.R5 + 84, ctx.R4);
            Write16(ctx.R0, (ushort)ctx.R1);

            {
                // The lower bound is 2: signed R2 below 2 takes the branch that stores 2.
                uint rn = ctx.R4;
                uint op2 = 2;
                uint rd = rn - op2;
                ctx.N = (int)rd < 0; ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
            }
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x02098768, true); // BGE
                goto label_02098768;
            }
            Cycles += FetchCycles(0x02098760, 2, true);
            ctx.R0 = 2;
            Cycles += JumpCycles(0x0209876E, true); // B
            goto label_0209876E;

            label_02098768:
            Cycles += FetchCycles(0x02098760, 2, true);
            {
                uint rn = ctx.R4;
                // The upper bound is 128. For example, R2 = 200 clamps +84 to 128, while R2 = 1
                // stores 2 at +84 and 16 at +80.
                uint op2 = 128;
                uint rd = rn - op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02098770, true); // BLE
                goto label_02098770;
            }
            Cycles += FetchCycles(0x02098760, 1, true);
            ctx.R0 = 128;

            label_0209876E:
            Cycles += FetchCycles(0x02098760, 1, true);
            Write32(ctx.R5 + 84, ctx.R0);

            label_02098770:
            Cycles += FetchCycles(0x02098760, 6, true);
            ctx.R1 = Loads.Word(ctx.R5 + 84);
            // R0 = 128 − clamped value lies in 0..126. For example, R2 = 1 gives R0 = 126 and R1 =
            // 11 for FUN_020185E8.
            ctx.R0 = 128;
            {
                uint rn = ctx.R0;
                uint op2 = ctx.R1;
                uint rd = rn - op2;
                ctx.C = rn >= op2;
                ctx.V = (((rn ^ op2) & (rn ^ rd)) & 0x80000000u) != 0;
                ctx.R0 = rd;
            }
            {
                uint rd = 11;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.R1 = rd;
            }
            Cycles += JumpCycles(33654248, false);
            ctx.R14 = 0x0209877D;
            PushActiveCall(0x0209877C);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209877C)) return;

            label_0209877C:
            Cycles += FetchCycles(0x02098760, 2, true) + FetchCycles(0x02098780, 3, true);
            // +88 is the call's result plus 7, and 12 replaces it when the byte at +24 is zero.
            ctx.R0 = ctx.R0 + 7;
            Write32(ctx.R5 + 88, ctx.R0);

            ctx.R0 = Read8(ctx.R5 + 24);
            {
                uint rd = ctx.R0;
                ctx.Z = rd == 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x0209878A, true); // BNE
                goto label_0209878A;
            }
            Cycles += FetchCycles(0x02098780, 2, true);
            ctx.R0 = 12;
            Write32(ctx.R5 + 88, ctx.R0);

            label_0209878A:
            do
            {
                Cycles += 1 + FetchCycles(0x02098780, 2, true);
                {
                    uint rn = ctx.R5;
                    uint op2 = (uint)0;
                    uint rd = rn + op2;
                    ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                    ctx.C = rd < rn;
                    ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                    ctx.R0 = rd;
                }
                uint addr14 = ctx.R13;
                ctx.R3 = Read32(addr14);
                ctx.R4 = Read32(addr14 + 4);
                ctx.R5 = Read32(addr14 + 8);
                ctx.R6 = Read32(addr14 + 12);
                ctx.R7 = Read32(addr14 + 16);
                uint _loaded15 = Read32(addr14 + 20);
                Cycles -= SequentialSaving(addr14, 6, false); // LDMIA
                ctx.R13 = addr14 + 24;
                Cycles += JumpCycles(_loaded15, (_loaded15 & 1) != 0);
                if ((_loaded15 & ~1u) == entryLR)
                {
                    // Return to test caller
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded15 & 1u) << 5), 0xFF);
                    break;
                }
                switch (_loaded15 & ~1u)
                {
                    case 0x02098768: goto label_02098768;
                    case 0x0209876E: goto label_0209876E;
                    case 0x02098770: goto label_02098770;
                    case 0x0209878A: goto label_0209878A;
                    default:
                        {
                            var _dest = _loaded15 & ~1u;
                            // Unlisted addresses from 0x02098742 up to 0x02098793 throw JumpError.
                            // Lower addresses wrap to large unsigned values and pass.
                            if (_dest - 0x02098742 < 0x52u)
                                throw JumpError("FUN_02098740", 0x0209878C, _loaded15);
                            var _savedLR = ctx.R14;
                            IndirectJump(ctx, _loaded15);
                            TailJump(ctx, _savedLR, entryLR);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded15 & 1u) << 5), 0xFF);
                        }
                        break;
                }
            } while (false);
        }
        /// <summary>
        /// Keeps R0 in R4 across FUN_0202B05C and returns it, so the callee's R0 result is
        /// discarded.
        /// </summary>
        public static void FUN_02098794(RecompContext ctx)
        {
            NoteEntry(0x02098794);
            var entryLR = ctx.R14 & ~1u;
            // Re-entry at 0x0209879C skips the whole block: push, register copy and call.
            // Execution continues with the epilogue on the current R4 and stack.
            if (!HasPendingResume || !TakePendingResume(0x0209879C))
            {
            Cycles += FetchCycles(0x02098780, 4, true);
            NoteBlock(ctx, 0x02098794);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x02098794);

            uint _sp38_next = ctx.R13;
            uint addr17 = _sp38_next - 8;
            Write32(addr17, ctx.R4);
            Write32(addr17 + 4, ctx.R14);
            Cycles -= SequentialSaving(addr17, 2, true); // STMDB
            ctx.R13 = _sp38_next - 8;
            {
                uint rn = ctx.R0;
                uint op2 = (uint)0;
                uint rd = rn + op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                // R4 is callee-saved, which lets the original R0 survive the call.
                ctx.R4 = rd;
            }
            Cycles += JumpCycles(33730652, true); // BL
            ctx.R14 = 0x0209879D;
            PushActiveCall(0x0209879C);
            Funcs.FUN_0202B05C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209879C)) return;
            }

            // R0 is restored from R4 before the two-word pop of R4 and PC.
            Cycles += 1 + FetchCycles(0x02098780, 2, true);
            {
                uint rn = ctx.R4;
                uint op2 = (uint)0;
                uint rd = rn + op2;
                ctx.N = (int)rd < 0; ctx.Z = rd == 0;
                ctx.C = rd < rn;
                ctx.V = (((rn ^ rd) & (op2 ^ rd)) & 0x80000000u) != 0;
                ctx.R0 = rd;
            }
            uint addr18 = ctx.R13;
            ctx.R4 = Read32(addr18);
            uint _loaded19 = Read32(addr18 + 4);
            Cycles -= SequentialSaving(addr18, 2, false); // LDMIA
            ctx.R13 = addr18 + 8;
            Cycles += JumpCycles(_loaded19, (_loaded19 & 1) != 0);
            if ((_loaded19 & ~1u) == entryLR)
            {
                // Return to test caller
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded19 & 1u) << 5), 0xFF);
            }
            else
            {
                var _tgt = _loaded19 & ~1u;
                // Destinations from 0x02098796 up to 0x0209879F, the body of this routine, throw
                // JumpError.
                if (_tgt - 0x02098796 < 0xAu)
                    throw JumpError("FUN_02098794", 0x0209879E, _loaded19);
                var _savedLR = ctx.R14;
                IndirectJump(ctx, _loaded19);
                TailJump(ctx, _savedLR, entryLR);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_loaded19 & 1u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Its whole body is BX LR: it charges one fetch, checks events, then returns with the
        /// Thumb state taken from bit 0 of R14.
        /// </summary>
        public static void FUN_020987A0(RecompContext ctx)
        {
            NoteEntry(0x020987A0);
            var entryLR = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020987A0, 1, true);
            NoteBlock(ctx, 0x020987A0);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020987A0);

            {
                uint reg = ctx.R14;
                Cycles += JumpCycles(reg, (reg & 1) != 0);
                // When R14 still equals the entry LR, only the CPSR Thumb bit is updated.
                // Otherwise the jump goes through IndirectJump and TailJump, as in the other
                // routines.
                if ((reg & ~1u) == entryLR)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
                else
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, reg);
                    TailJump(ctx, _savedLR, entryLR);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
