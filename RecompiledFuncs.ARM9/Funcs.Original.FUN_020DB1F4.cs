/*
 * Runs a Thumb routine at 0x20DB1F4 on the ARM9 context. It pushes R3 and LR on the emulated stack
 * and returns at once when R2 is zero. Otherwise it picks a path from R1, using signed compares
 * against 38, 128 and 129 and, for R1 from 0 to 30, a halfword jump table read from memory. Most
 * paths call FUN_020DB1D8; the path at 0x20DB26C tests R2 instead and may store 5 at R0 + 0x50F0
 * and call FUN_020DBDB4. Each exit pops R3 and a return address, then either returns with the CPSR
 * Thumb bit taken from that address or dispatches the address as a jump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Reads R0, R1, R2, R3, R13 and R14 from ctx. R1 selects the path, R2 gates it, and R0 is
        /// the base address for the store at 0x20DB276. R3 comes back with the value it had on
        /// entry, because every exit reloads it from the stack.
        /// </summary>
        public static void FUN_020DB1F4(RecompContext ctx) {
            NoteEntry(0x20DB1F4u);
            // The caller's return address with bit 0 cleared. If a popped return address matches
            // it, the routine returns normally to the caller; any other popped address is treated
            // as a jump.
            uint tailSelfArmBit = ctx.R14 & ~1u;
            // When a resume is pending, entry skips the prologue and jumps straight to the label
            // whose address was recorded. The labels listed are the ones just after each call,
            // plus the pop blocks and branch targets that can be reached from them.
            if (HasPendingResume) {
                if (TakePendingResume(0x20DB24Eu)) goto label_20DB24E;
                if (TakePendingResume(0x20DB256u)) goto label_20DB256;
                if (TakePendingResume(0x20DB25Au)) goto label_20DB25A;
                if (TakePendingResume(0x20DB25Eu)) goto label_20DB25E;
                if (TakePendingResume(0x20DB260u)) goto label_20DB260;
                if (TakePendingResume(0x20DB264u)) goto label_20DB264;
                if (TakePendingResume(0x20DB266u)) goto label_20DB266;
                if (TakePendingResume(0x20DB26Au)) goto label_20DB26A;
                if (TakePendingResume(0x20DB26Cu)) goto label_20DB26C;
                if (TakePendingResume(0x20DB276u)) goto label_20DB276;
                if (TakePendingResume(0x20DB282u)) goto label_20DB282;
                if (TakePendingResume(0x20DB284u)) goto label_20DB284;
                if (TakePendingResume(0x20DB288u)) goto label_20DB288;
                if (TakePendingResume(0x20DB28Au)) goto label_20DB28A;
                if (TakePendingResume(0x20DB28Eu)) goto label_20DB28E;
            }
            // Charges the fetch cost of the first instructions before the scheduler check, so
            // HandleEvents sees cycles that include this block.
            Scheduler.Cycles += FetchCycles(0x20DB1E0u, 3, true);
            NoteBlock(ctx, 0x20DB1F4u);
            // Pending scheduler events are only checked here, once, before any stack or register
            // change.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20DB1F4u);
            // Emulates push {R3, LR}: R3 goes to the new SP and LR to SP + 4, then SP drops by 8.
            // Every pop block below reads the same two slots at the same offsets, so this layout
            // must not change.
            uint r13original = ctx.R13;
            uint r13 = r13original - 8;
            Write32(r13 + 0, ctx.R3);
            Write32(r13 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13, 2, true);
            ctx.R13 = r13original - 8;
            // Compares R2 with 0. A zero R2 skips all calls and goes straight to the final pop at
            // 0x20DB28E.
            uint rn = ctx.R2;
            uint rd = 0;
            uint alu_result = rn - rd;
            ctx.N = (int)alu_result < 0;
            ctx.Z = alu_result == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ alu_result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x20DB28Eu, true);
                goto label_20DB28E;
            }
            Scheduler.Cycles += FetchCycles(0x20DB1E0u, 2, true);
            // Compares R1 with 38. The flags feed a signed greater-than test, then an equality
            // test.
            rn = ctx.R1;
            rd = 38;
            alu_result = rn - rd;
            ctx.N = (int)alu_result < 0;
            ctx.Z = alu_result == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ alu_result)) < 0;
            uint lhs;
            uint rhs;
            uint sum;
            uint offset;
            uint target;
            uint dispatch;
            uint cmp_rn;
            uint cmp_rd;
            uint cmp_result;
            // Z clear with N equal to V is signed greater-than, so R1 values from 39 up go to
            // 0x20DB24E.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x20DB24Eu, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x20DB1E0u, 1, true);
                // Here R1 is at most 38, so N equal to V can only mean equal. R1 == 38 goes to
                // 0x20DB266.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x20DB266u, true);
                    goto label_20DB266;
                }
                Scheduler.Cycles += FetchCycles(0x20DB200u, 2, true);
                // R1 is now signed-below 38. An unsigned compare with 30 sends 31 to 37, and also
                // every negative R1 (which is huge as unsigned), to 0x20DB25A.
                rn = ctx.R1;
                rd = 30;
                alu_result = rn - rd;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = rn >= rd;
                ctx.V = (int)((rn ^ rd) & (rn ^ alu_result)) < 0;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x20DB25Au, true);
                    goto label_20DB25A;
                }
                Scheduler.Cycles += FetchCycles(0x20DB200u, 6, true);
                // R1 is 0 to 30 here. R3 = 2*R1 + 0x20DB20A, and the halfword is read at R3 + 6,
                // that is at 0x20DB210 + 2*R1. For example, R1 = 4 reads the halfword at
                // 0x20DB218.
                lhs = ctx.R1;
                rhs = ctx.R1;
                sum = lhs + rhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R3 = sum;
                ctx.R3 += 0x20DB20Au;
                ctx.R3 = Halfword(ctx.R3 + 6);
                // The left shift by 16 and arithmetic right shift by 16 sign-extend the halfword.
                // C takes bit 15 of the shifted value, which the left shift has already cleared.
                ctx.R3 <<= 16;
                offset = (uint)((int)ctx.R3 >> 16);
                ctx.N = (int)offset < 0;
                ctx.Z = offset == 0;
                ctx.C = (ctx.R3 & 0x8000) != 0;
                ctx.R3 = offset;
                // The target is 0x20DB212 plus the signed entry. For example, an entry of 0x48
                // gives 0x20DB25A.
                target = 0x20DB212u + ctx.R3;
                Scheduler.Cycles += JumpCycles(target, true);
                dispatch = target & ~1u;
                // Only five addresses are accepted as table targets. Any other value in the table
                // throws a SwitchError that names the table jump address.
                switch (dispatch) {
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        throw SwitchError("FUN_020DB1F4", 0x20DB20Eu, target);
                }
            }
        // Reached with R1 signed-above 38. R1 above 128 goes to 0x20DB256, R1 == 128 goes to
        // 0x20DB28A, and 39 to 127 go to 0x20DB25A.
        label_20DB24E:
            Scheduler.Cycles += FetchCycles(0x20DB240u, 2, true);
            cmp_rn = ctx.R1;
            cmp_rd = 128;
            cmp_result = cmp_rn - cmp_rd;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_rn >= cmp_rd;
            ctx.V = (int)((cmp_rn ^ cmp_rd) & (cmp_rn ^ cmp_result)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x20DB256u, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x20DB240u, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x20DB28Au, true);
                    goto label_20DB28A;
                }
                Scheduler.Cycles += FetchCycles(0x20DB240u, 1, true);
                Scheduler.Cycles += JumpCycles(0x20DB25Au, true);
                goto label_20DB25A;
            }
        // Reached with R1 signed-above 128. R1 == 129 returns without calling anything; every
        // larger R1 falls through to 0x20DB25A.
        label_20DB256:
            Scheduler.Cycles += FetchCycles(0x20DB240u, 2, true);
            cmp_rn = ctx.R1;
            cmp_rd = 129;
            cmp_result = cmp_rn - cmp_rd;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_rn >= cmp_rd;
            ctx.V = (int)((cmp_rn ^ cmp_rd) & (cmp_rn ^ cmp_result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x20DB28Eu, true);
                goto label_20DB28E;
            }
        // Calls FUN_020DB1D8 with R0 to R2 as they stand. R14 is set to the next instruction with
        // bit 0 set, which marks a Thumb return.
        label_20DB25A:
            Scheduler.Cycles += FetchCycles(0x20DB240u, 2, true);
            Scheduler.Cycles += JumpCycles(0x20DB1D8u, true);
            ctx.R14 = 0x20DB25Fu;
            // The active call is recorded for the duration of the callee. If unwinding is in
            // progress and cannot resume here, the routine returns at once, leaving the stack
            // pushed; a later entry resumes at the label below.
            PushActiveCall(0x20DB25Eu);
            Funcs.FUN_020DB1D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB25Eu)) return;
        label_20DB25E:
            Scheduler.Cycles += 1 + FetchCycles(0x20DB240u, 1, true);
            uint temp_r13 = ctx.R13;
            r13 = temp_r13;
            ctx.R3 = Read32(r13 + 0);
            uint new_pc = Read32(r13 + 4);
            Scheduler.Cycles -= SequentialSaving(r13, 2, false);
            ctx.R13 = temp_r13 + 8;
            Scheduler.Cycles += JumpCycles(new_pc, (new_pc & 1) != 0);
            // A popped address other than the caller's return is dispatched. It may go to a label
            // in this routine or, further down, to a jump elsewhere.
            if (((new_pc & ~1u)) != tailSelfArmBit) {
                dispatch = new_pc & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        // The unsigned subtraction wraps for addresses below 0x20DB1F6, so one
                        // compare covers 0x20DB1F6 to 0x20DB293. An address inside that window
                        // that is not a known label throws JumpError; an address outside it is run
                        // with IndirectJump, followed by TailJump using the LR read before that
                        // jump.
                        if ((new_pc & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB25Eu, new_pc);
                        }
                        uint temp_lr = ctx.R14;
                        IndirectJump(ctx, new_pc);
                        TailJump(ctx, temp_lr, tailSelfArmBit);
                        break;
                }
            }
            // This sets the CPSR T bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc & 1) << 5), 255);
            return;
        // Reached only from the jump table or from a popped-address dispatch. It makes the same
        // call to FUN_020DB1D8 and then pops, with its own resume address.
        label_20DB260:
            Scheduler.Cycles += FetchCycles(0x20DB260u, 2, true);
            Scheduler.Cycles += JumpCycles(0x20DB1D8u, true);
            ctx.R14 = 0x20DB265u;
            PushActiveCall(0x20DB264u);
            Funcs.FUN_020DB1D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB264u)) return;
        label_20DB264:
            Scheduler.Cycles += 1 + FetchCycles(0x20DB260u, 1, true);
            temp_r13 = ctx.R13;
            r13 = temp_r13;
            ctx.R3 = Read32(r13 + 0);
            new_pc = Read32(r13 + 4);
            Scheduler.Cycles -= SequentialSaving(r13, 2, false);
            ctx.R13 = temp_r13 + 8;
            Scheduler.Cycles += JumpCycles(new_pc, (new_pc & 1) != 0);
            if (((new_pc & ~1u)) != tailSelfArmBit) {
                dispatch = new_pc & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        if ((new_pc & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB264u, new_pc);
                        }
                        uint temp_lr = ctx.R14;
                        IndirectJump(ctx, new_pc);
                        TailJump(ctx, temp_lr, tailSelfArmBit);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc & 1) << 5), 255);
            return;
        // Reached when R1 == 38, or from the jump table or a popped address. It makes the same
        // call and pop as the blocks above.
        label_20DB266:
            Scheduler.Cycles += FetchCycles(0x20DB260u, 2, true);
            Scheduler.Cycles += JumpCycles(0x20DB1D8u, true);
            ctx.R14 = 0x20DB26Bu;
            PushActiveCall(0x20DB26Au);
            Funcs.FUN_020DB1D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB26Au)) return;
        label_20DB26A:
            Scheduler.Cycles += 1 + FetchCycles(0x20DB260u, 1, true);
            temp_r13 = ctx.R13;
            r13 = temp_r13;
            ctx.R3 = Read32(r13 + 0);
            new_pc = Read32(r13 + 4);
            Scheduler.Cycles -= SequentialSaving(r13, 2, false);
            ctx.R13 = temp_r13 + 8;
            Scheduler.Cycles += JumpCycles(new_pc, (new_pc & 1) != 0);
            if (((new_pc & ~1u)) != tailSelfArmBit) {
                dispatch = new_pc & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        if ((new_pc & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB26Au, new_pc);
                        }
                        uint temp_lr = ctx.R14;
                        IndirectJump(ctx, new_pc);
                        TailJump(ctx, temp_lr, tailSelfArmBit);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc & 1) << 5), 255);
            return;
        // Compares R2 with 1; this compare leaves N unchanged. R2 == 1 skips the subtraction and
        // goes to the store at 0x20DB276.
        label_20DB26C:
            Scheduler.Cycles += FetchCycles(0x20DB260u, 2, true);
            cmp_rn = ctx.R2;
            cmp_rd = 1;
            cmp_result = cmp_rn - cmp_rd;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_rn >= cmp_rd;
            ctx.V = (int)((cmp_rn ^ cmp_rd) & (cmp_rn ^ cmp_result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x20DB276u, true);
                goto label_20DB276;
            }
            Scheduler.Cycles += FetchCycles(0x20DB260u, 3, true);
            // Subtracts 11 from R2, then tests unsigned-higher-than-1. For example, R2 = 12 gives
            // 1 and falls to 0x20DB276, and R2 = 13 gives 2 and goes to 0x20DB284. R2 = 5 wraps to
            // 0xFFFFFFFA and also goes to 0x20DB284, carrying the reduced R2 into that call.
            ctx.R2 -= 11;
            cmp_rn = ctx.R2;
            cmp_rd = 1;
            cmp_result = cmp_rn - cmp_rd;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_rn >= cmp_rd;
            ctx.V = (int)((cmp_rn ^ cmp_rd) & (cmp_rn ^ cmp_result)) < 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x20DB284u, true);
                goto label_20DB284;
            }
        label_20DB276:
            Scheduler.Cycles += FetchCycles(0x20DB260u, 5, true) + FetchCycles(0x20DB280u, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x20DB290u);
            ctx.R1 = 0x50F0;
            ctx.R2 = 5;
            Write32(ctx.R0 + ctx.R1, ctx.R2);
            // Sets R1 to 3 and updates only N and Z. FUN_020DBDB4 is then called with R0
            // unchanged, R1 = 3 and R2 = 5.
            uint imm = 3;
            ctx.N = (int)imm < 0;
            ctx.Z = imm == 0;
            ctx.R1 = imm;
            Scheduler.Cycles += JumpCycles(0x20DBDB4u, true);
            ctx.R14 = 0x20DB283u;
            PushActiveCall(0x20DB282u);
            Funcs.FUN_020DBDB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB282u)) return;
        label_20DB282:
            Scheduler.Cycles += 1 + FetchCycles(0x20DB280u, 1, true);
            temp_r13 = ctx.R13;
            r13 = temp_r13;
            ctx.R3 = Read32(r13 + 0);
            new_pc = Read32(r13 + 4);
            Scheduler.Cycles -= SequentialSaving(r13, 2, false);
            ctx.R13 = temp_r13 + 8;
            Scheduler.Cycles += JumpCycles(new_pc, (new_pc & 1) != 0);
            if (((new_pc & ~1u)) != tailSelfArmBit) {
                dispatch = new_pc & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        if ((new_pc & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB282u, new_pc);
                        }
                        uint temp_lr = ctx.R14;
                        IndirectJump(ctx, new_pc);
                        TailJump(ctx, temp_lr, tailSelfArmBit);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc & 1) << 5), 255);
            return;
        // Reached when R2 is not 1, 11 or 12. FUN_020DB1D8 receives R2 after the subtraction of
        // 11.
        label_20DB284:
            Scheduler.Cycles += FetchCycles(0x20DB280u, 2, true);
            Scheduler.Cycles += JumpCycles(0x20DB1D8u, true);
            ctx.R14 = 0x20DB289u;
            PushActiveCall(0x20DB288u);
            Funcs.FUN_020DB1D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB288u)) return;
        label_20DB288:
            Scheduler.Cycles += 1 + FetchCycles(0x20DB280u, 1, true);
            temp_r13 = ctx.R13;
            r13 = temp_r13;
            ctx.R3 = Read32(r13 + 0);
            new_pc = Read32(r13 + 4);
            Scheduler.Cycles -= SequentialSaving(r13, 2, false);
            ctx.R13 = temp_r13 + 8;
            Scheduler.Cycles += JumpCycles(new_pc, (new_pc & 1) != 0);
            if (((new_pc & ~1u)) != tailSelfArmBit) {
                dispatch = new_pc & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        if ((new_pc & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB288u, new_pc);
                        }
                        uint temp_lr = ctx.R14;
                        IndirectJump(ctx, new_pc);
                        TailJump(ctx, temp_lr, tailSelfArmBit);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc & 1) << 5), 255);
            return;
        // Reached only when R1 == 128. It calls FUN_020DB1D8 and falls through into the final pop.
        label_20DB28A:
            Scheduler.Cycles += FetchCycles(0x20DB280u, 2, true);
            Scheduler.Cycles += JumpCycles(0x20DB1D8u, true);
            ctx.R14 = 0x20DB28Fu;
            PushActiveCall(0x20DB28Eu);
            Funcs.FUN_020DB1D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20DB28Eu)) return;
        label_20DB28E:
            uint new_pc_1;
            // The do/while(false) exists only so that break can skip the dispatch when the popped
            // address is the caller's return.
            do {
                Scheduler.Cycles += 1 + FetchCycles(0x20DB280u, 1, true);
                uint temp_r13_1 = ctx.R13;
                uint r13_1 = temp_r13_1;
                ctx.R3 = Read32(r13_1 + 0);
                new_pc_1 = Read32(r13_1 + 4);
                Scheduler.Cycles -= SequentialSaving(r13_1, 2, false);
                ctx.R13 = temp_r13_1 + 8;
                Scheduler.Cycles += JumpCycles(new_pc_1, (new_pc_1 & 1) != 0);
                if (((new_pc_1 & ~1u)) == tailSelfArmBit) {
                    break;
                }
                dispatch = new_pc_1 & ~1u;
                switch (dispatch) {
                    case 0x20DB24Eu:
                        goto label_20DB24E;
                    case 0x20DB256u:
                        goto label_20DB256;
                    case 0x20DB25Au:
                        goto label_20DB25A;
                    case 0x20DB260u:
                        goto label_20DB260;
                    case 0x20DB266u:
                        goto label_20DB266;
                    case 0x20DB26Cu:
                        goto label_20DB26C;
                    case 0x20DB276u:
                        goto label_20DB276;
                    case 0x20DB284u:
                        goto label_20DB284;
                    case 0x20DB28Au:
                        goto label_20DB28A;
                    case 0x20DB28Eu:
                        goto label_20DB28E;
                    default:
                        // As in the other exits, an address inside 0x20DB1F6 to 0x20DB293 that is
                        // not a label throws; an address outside that range leaves through
                        // IndirectJump and TailJump.
                        if ((new_pc_1 & ~1u) - 0x20DB1F6u < 0x9Eu) {
                            throw JumpError("FUN_020DB1F4", 0x20DB28Eu, new_pc_1);
                        }
                        uint temp_lr_1 = ctx.R14;
                        IndirectJump(ctx, new_pc_1);
                        TailJump(ctx, temp_lr_1, tailSelfArmBit);
                        break;
                }
            } while (false);
            // Reached after the break for a normal return, or after TailJump falls out of the
            // switch's default case.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_pc_1 & 1) << 5), 255);
        }
    }
}
