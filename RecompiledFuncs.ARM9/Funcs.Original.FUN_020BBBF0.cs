/*
 * Runs the ARM9 Thumb routine at 0x020BBBF0 on ctx, taking a pointer in R0 and a mode in R1 and
 * returning a number in R0. A compare tree on the signed word at [R0] first picks fixed-argument
 * calls to FUN_020C9EE4 or FUN_020C9E64 that may rewrite that word or replace R6, which starts as
 * a word read from a table. The mode then selects handling for 0, 1 or 2 that derives the result
 * through FUN_020185E8 or FUN_0207FD48, while any other mode returns R5. Cycles are charged to
 * Scheduler.Cycles throughout, and each call is bracketed so an unwind can resume at its labelled
 * return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // FUN_020bbbf0 0x020bbbf0
        public static void FUN_020BBBF0(RecompContext ctx) {
            // 34323440 is 0x020BBBF0, the entry address named in the comment above the method.
            Recomp.NoteEntry(34323440u);
            // The caller's link with the Thumb bit cleared; each exit compares the popped return
            // address against it to tell a normal return from a jump that lands back inside this
            // routine.
            uint returnAddr = ctx.R14 & ~1u;
            // When a resume is pending, the checks run in order and the first TakePendingResume
            // that returns true jumps straight to the label for that address, skipping the
            // prologue, so the frame, SP and registers must already be in ctx as they were at that
            // point.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(34323482u)) goto L0;
            if (Recomp.TakePendingResume(34323488u)) goto L1;
            if (Recomp.TakePendingResume(34323494u)) goto L2;
            if (Recomp.TakePendingResume(34323534u)) goto L3;
            if (Recomp.TakePendingResume(34323540u)) goto L4;
            if (Recomp.TakePendingResume(34323546u)) goto L5;
            if (Recomp.TakePendingResume(34323554u)) goto L6;
            if (Recomp.TakePendingResume(34323558u)) goto L7;
            if (Recomp.TakePendingResume(34323562u)) goto L8;
            if (Recomp.TakePendingResume(34323570u)) goto L9;
            if (Recomp.TakePendingResume(34323578u)) goto L10;
            if (Recomp.TakePendingResume(34323586u)) goto L11;
            if (Recomp.TakePendingResume(34323590u)) goto L12;
            if (Recomp.TakePendingResume(34323594u)) goto L13;
            if (Recomp.TakePendingResume(34323602u)) goto L14;
            if (Recomp.TakePendingResume(34323608u)) goto L15;
            if (Recomp.TakePendingResume(34323616u)) goto L16;
            if (Recomp.TakePendingResume(34323622u)) goto L17;
            if (Recomp.TakePendingResume(34323624u)) goto L18;
            if (Recomp.TakePendingResume(34323636u)) goto L19;
            if (Recomp.TakePendingResume(34323650u)) goto L20;
            if (Recomp.TakePendingResume(34323652u)) goto L21;
            if (Recomp.TakePendingResume(34323662u)) goto L22;
            if (Recomp.TakePendingResume(34323678u)) goto L23;
            if (Recomp.TakePendingResume(34323698u)) goto L24;
            if (Recomp.TakePendingResume(34323702u)) goto L25;
            if (Recomp.TakePendingResume(34323710u)) goto L26;
            if (Recomp.TakePendingResume(34323716u)) goto L27;
            if (Recomp.TakePendingResume(34323724u)) goto L28;
            if (Recomp.TakePendingResume(34323728u)) goto L29;
            if (Recomp.TakePendingResume(34323730u)) goto L30;
            if (Recomp.TakePendingResume(34323734u)) goto L31;
            if (Recomp.TakePendingResume(34323742u)) goto L32;
            if (Recomp.TakePendingResume(34323750u)) goto L33;
            if (Recomp.TakePendingResume(34323752u)) goto L34;
            if (Recomp.TakePendingResume(34323760u)) goto L35;
            if (Recomp.TakePendingResume(34323766u)) goto L36;
            if (Recomp.TakePendingResume(34323770u)) goto L37;
            if (Recomp.TakePendingResume(34323780u)) goto L38;
            if (Recomp.TakePendingResume(34323786u)) goto L39;
            if (Recomp.TakePendingResume(34323806u)) goto L40;
            if (Recomp.TakePendingResume(34323808u)) goto L41;
            if (Recomp.TakePendingResume(34323822u)) goto L42;
            if (Recomp.TakePendingResume(34323838u)) goto L43;
            if (Recomp.TakePendingResume(34323842u)) goto L44;
            if (Recomp.TakePendingResume(34323846u)) goto L45;
            if (Recomp.TakePendingResume(34323856u)) goto L46;
            if (Recomp.TakePendingResume(34323880u)) goto L47;
            if (Recomp.TakePendingResume(34323884u)) goto L48;
            if (Recomp.TakePendingResume(34323894u)) goto L49;
            if (Recomp.TakePendingResume(34323906u)) goto L50;
            if (Recomp.TakePendingResume(34323930u)) goto L51;
            if (Recomp.TakePendingResume(34323942u)) goto L52;
            if (Recomp.TakePendingResume(34323946u)) goto L53;
            if (Recomp.TakePendingResume(34323956u)) goto L54;
            if (Recomp.TakePendingResume(34323964u)) goto L55;
            if (Recomp.TakePendingResume(34323974u)) goto L56;
            if (Recomp.TakePendingResume(34323976u)) goto L57;
            if (Recomp.TakePendingResume(34323978u)) goto L58;
            }
            // Charges fetch cycles for the opening block as two address/count pairs, then records
            // the block so pending scheduler events are handled before any memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(34323424u, 8, true) + CPUTiming.FetchCycles(34323456u, 4, true); Recomp.NoteBlock(ctx, 34323440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323440u);
            // Builds a 32-byte frame below the incoming SP with R1 to R7 at offsets 0 to 24 and
            // R14 at 28; R0 is not saved. The slots at offsets 0 and 4 are reused later as a loop
            // counter and a scratch word, so every exit reloads R1 and R2 with whatever those
            // locals last held.
            uint oldSp = ctx.R13;
            uint _push_addr = oldSp - 32;
            NTRModern.ARM9.Memory.Write32(_push_addr, ctx.R1);
            NTRModern.ARM9.Memory.Write32(_push_addr + 4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(_push_addr + 8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_push_addr + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_push_addr + 16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_push_addr + 20, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_push_addr + 24, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_push_addr + 28, ctx.R14);
            // Lowers the cycle count by CPUTiming.SequentialSaving for the eight consecutive word
            // stores that start at the frame base.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr, 8, true);
            ctx.R13 = oldSp - 32;
            // R4 keeps the incoming pointer for the whole routine; both stages read the word at
            // [R4] and several paths overwrite it.
            ctx.R4 = ctx.R0;
            // Charges the word read of the constant 35298048; the same charge recurs at L49 and
            // L50, where that base is reloaded.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323984u);
            ctx.R0 = 35298048u;
            // R7 keeps the incoming R1, the mode that L41 dispatches on after the first stage.
            ctx.R7 = ctx.R1;
            // The byte at 35298048 + 4 is scaled by 4 to index words at 34574208. For example, a
            // byte of 3 gives offset 12 and R6 = the word at 34574220. R6 is the default value
            // used by modes 0 and 1 unless a first-stage path replaces it.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 4u);
            // R5 = 0 is passed as the second argument of most FUN_020C9EE4 calls below, is stored
            // or decremented into [R4], and is the result returned for modes other than 0, 1 and
            // 2.
            ctx.R5 = 0u;
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323988u);
            ctx.R0 = 34574208u;
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            // R0 is the signed word at [R4]; every branch up to L41 is chosen from it.
            ctx.R0 = Loads.Word(ctx.R4);
            uint _r0_before_6 = ctx.R0;
            uint _r1_before_6 = 58u;
            uint _cmp_res_6 = (uint)(_r0_before_6 - _r1_before_6);
            ctx.N = (int)(_cmp_res_6) < 0;
            ctx.Z = (_cmp_res_6) == 0;
            // V is the signed overflow of R0 - 58, so N == V means R0 >= 58 as signed, and adding
            // !Z makes the test strictly greater.
            ctx.V = (int)((_r0_before_6 ^ _r1_before_6) & (_r0_before_6 ^ _cmp_res_6)) < 0;
            // Values above 58 go to L2. Taken branches charge JumpCycles for their target, while
            // untaken ones charge the fetch cost of the following instructions instead.
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323494u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 1, true);
            // The greater-than test has just failed, so N == V here can only mean R0 == 58, which
            // goes to L27.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323716u, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 2, true);
            uint _r0_before_7 = ctx.R0;
            uint _r1_before_7 = 29u;
            uint _cmp_res_7 = (uint)(_r0_before_7 - _r1_before_7);
            ctx.N = (int)(_cmp_res_7) < 0;
            ctx.Z = (_cmp_res_7) == 0;
            ctx.V = (int)((_r0_before_7 ^ _r1_before_7) & (_r0_before_7 ^ _cmp_res_7)) < 0;
            // Values 30 to 57 go to L1.
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323488u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 2, true);
            uint _r0_before_8 = ctx.R0;
            uint _r1_before_8 = 25u;
            uint _cmp_res_8 = (uint)(_r0_before_8 - _r1_before_8);
            ctx.N = (int)(_cmp_res_8) < 0;
            ctx.Z = (_cmp_res_8) == 0;
            ctx.V = (int)((_r0_before_8 ^ _r1_before_8) & (_r0_before_8 ^ _cmp_res_8)) < 0;
            // Values below 25 take this branch and fall through to L0. Exactly 25 goes to L8,
            // exactly 29 goes to L15, and 26 to 28 reach L41 with nothing changed.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323482u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34323562u, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 2, true);
                // R0 is known to be between 26 and 29 at this point, so an equality test against
                // 29 is enough.
                uint _cmp_res_9 = ctx.R0 - 29u;
                ctx.Z = (_cmp_res_9) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34323608u, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            // Reached only with R0 below 25; of these, only 13 does any work, at L5.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 2, true);
            uint _cmp_res_10 = ctx.R0 - 13u;
            ctx.Z = (_cmp_res_10) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323546u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323456u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Reached with R0 between 30 and 57; only 50 does any work, at L13.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323488u, 2, true);
            uint _cmp_res_11 = ctx.R0 - 50u;
            ctx.Z = (_cmp_res_11) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323594u, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323488u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Reached with R0 above 58: values above 106 go to L4, 98 to 106 go through the jump
            // table, and 59 to 97 go to L3.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323488u, 2, true);
            uint _r0_before_12 = ctx.R0;
            uint _r1_before_12 = 106u;
            uint _cmp_res_12 = (uint)(_r0_before_12 - _r1_before_12);
            ctx.N = (int)(_cmp_res_12) < 0;
            ctx.Z = (_cmp_res_12) == 0;
            ctx.V = (int)((_r0_before_12 ^ _r1_before_12) & (_r0_before_12 ^ _cmp_res_12)) < 0;
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323540u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323488u, 3, true);
            ctx.R1 = ctx.R0;
            // R1 = R0 - 98, and N set means R0 is below 98; R0 is already known to be between 59
            // and 106, so the subtraction cannot wrap into a false result.
            uint _sub_res_13 = ctx.R1 - 98u;
            ctx.N = (int)(_sub_res_13) < 0;
            ctx.R1 = _sub_res_13;
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323534u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323488u, 6, true);
                // Index 0 to 8 is doubled into a byte offset over signed halfword entries starting
                // at 34323516, and the entry is added to 34323518 to give the target. For example,
                // R0 = 100 gives index 2, offset 4 and an entry read from 34323520.
                ctx.R1 = ctx.R1 + ctx.R1;
                ctx.R1 = ctx.R1 + 34323510u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)(ctx.R1) >> 16);
                uint _dispatch_target_13 = 34323518u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(_dispatch_target_13, true);
                // Bit 0 is dropped before matching, and only the five listed addresses are
                // accepted; any entry that yields another address throws SwitchError naming the
                // dispatch site 34323514.
                switch (_dispatch_target_13 & ~1u) {
                    case 34323702u: goto L25;
                    case 34323734u: goto L31;
                    case 34323750u: goto L33;
                    case 34323752u: goto L34;
                    case 34323808u: goto L41;
                }
                throw Recomp.SwitchError("FUN_020BBBF0", 34323514u, _dispatch_target_13);
            }
            // Reached with R0 between 59 and 97; only 97 continues, to L18, and every other value
            // skips to L41.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323520u, 2, true);
            uint _r0_before_14 = ctx.R0;
            uint _r1_before_14 = 97u;
            uint _cmp_res_14 = (uint)(_r0_before_14 - _r1_before_14);
            ctx.Z = (_cmp_res_14) == 0;
            ctx.V = (int)((_r0_before_14 ^ _r1_before_14) & (_r0_before_14 ^ _cmp_res_14)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323624u, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323520u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Reached with R0 above 106; only 121 continues, to L36.
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323520u, 2, true);
            uint _cmp_res_15 = ctx.R0 - 121u;
            ctx.Z = (_cmp_res_15) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323766u, true);
                goto L36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323520u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // R0 == 13 calls FUN_020C9EE4(313, 0); the 0 comes from R5, which is still the value
            // set at entry on every path into this block.
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323520u, 3, true) + CPUTiming.FetchCycles(34323552u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323992u);
            ctx.R0 = 313u;
            uint _r5_before_16 = ctx.R5;
            uint _r0_before_16 = 0u;
            uint _add_res_16 = (uint)(_r5_before_16 + _r0_before_16);
            ctx.N = (int)(_add_res_16) < 0;
            ctx.Z = (_add_res_16) == 0;
            ctx.C = _add_res_16 < _r5_before_16;
            ctx.V = (int)((_r5_before_16 ^ _add_res_16) & (_r0_before_16 ^ _add_res_16)) < 0;
            ctx.R1 = _add_res_16;
            // Sets R14 to the return address with bit 0 set for Thumb and records the call site.
            // If an unwind is in progress after the call and TryResumeAt does not accept this
            // site, the method returns at once; otherwise it continues at L6 with the callee's R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323555u;
            Recomp.PushActiveCall(34323554u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323554u)) return;
            // A nonzero result leaves [R4] alone and goes to L41; zero falls through to L7.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 2, true);
            uint _r0_before_17 = ctx.R0;
            ctx.Z = _r0_before_17 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            // Join point for L6, L14, L26 and L35. Events are serviced first, then R5, which is 0
            // on these paths, is stored into [R4], clearing the word before L41.
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 2, true);
            Recomp.NoteBlock(ctx, 34323558u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323558u);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // R0 == 25 calls FUN_020C9EE4(20, 0) and branches on its signed result at L9.
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 4, true);
            ctx.R0 = 20u;
            uint _r5_before_18 = ctx.R5;
            uint _r0_before_18 = 0u;
            uint _add_res_18 = (uint)(_r5_before_18 + _r0_before_18);
            ctx.N = (int)(_add_res_18) < 0;
            ctx.Z = (_add_res_18) == 0;
            ctx.C = _add_res_18 < _r5_before_18;
            ctx.V = (int)((_r5_before_18 ^ _add_res_18) & (_r0_before_18 ^ _add_res_18)) < 0;
            ctx.R1 = _add_res_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323571u;
            Recomp.PushActiveCall(34323570u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323570u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 2, true);
            uint _r0_before_19 = ctx.R0;
            uint _r1_before_19 = 25u;
            uint _cmp_res_19 = (uint)(_r0_before_19 - _r1_before_19);
            ctx.N = (int)(_cmp_res_19) < 0;
            ctx.V = (int)((_r0_before_19 ^ _r1_before_19) & (_r0_before_19 ^ _cmp_res_19)) < 0;
            // A result of 25 or more sets R6 = R5 = 0 at L12. Below 25, R2 = 25 - result, and R1
            // keeps 25 as the second argument for L10.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323590u, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 2, true);
            ctx.R1 = 25u;
            uint _r1_before_20 = ctx.R1;
            uint _r0_before_20 = ctx.R0;
            uint _sub_res_20 = _r1_before_20 - _r0_before_20;
            ctx.C = (uint)_r1_before_20 >= (uint)_r0_before_20;
            ctx.V = (int)((_r1_before_20 ^ _r0_before_20) & (_r1_before_20 ^ _sub_res_20)) < 0;
            ctx.R2 = _sub_res_20;
            // Shared with the exit of the L37 loop: this block calls FUN_020185E8 with R0 = R2 *
            // 100 and the R1 set by the branch that led here (25 from L9, 10 from L39). For
            // example, a result of 5 at L9 gives R2 = 20, R0 = 2000 and R1 = 25.
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323552u, 3, true) + CPUTiming.FetchCycles(34323584u, 1, true);
            Recomp.NoteBlock(ctx, 34323578u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323578u);
            ctx.R0 = 100u;
            uint _mul_val_21 = (uint)(ctx.R2 * ctx.R0);
            ctx.R0 = _mul_val_21;
            ctx.N = (int)(_mul_val_21) < 0;
            ctx.Z = (_mul_val_21) == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34323587u;
            Recomp.PushActiveCall(34323586u);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323586u)) return;
            // The new R6 is the FUN_020185E8 result plus 5, and it replaces the table word loaded
            // at entry.
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 2, true);
            ctx.R6 = ctx.R0 + 5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Sets R6 to R5, which is 0 on the path from L9, so later stages scale by zero.
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 2, true);
            ctx.R6 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // R0 == 50 calls FUN_020C9EE4(179, 0); a zero result leaves [R4] alone, while a
            // nonzero result clears it through L7.
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 4, true);
            ctx.R0 = 179u;
            uint _r5_before_22 = ctx.R5;
            uint _r0_before_22 = 0u;
            uint _add_res_22 = (uint)(_r5_before_22 + _r0_before_22);
            ctx.N = (int)(_add_res_22) < 0;
            ctx.Z = (_add_res_22) == 0;
            ctx.C = _add_res_22 < _r5_before_22;
            ctx.V = (int)((_r5_before_22 ^ _add_res_22) & (_r0_before_22 ^ _add_res_22)) < 0;
            ctx.R1 = _add_res_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323603u;
            Recomp.PushActiveCall(34323602u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323602u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 2, true);
            uint _r0_before_23 = ctx.R0;
            ctx.Z = _r0_before_23 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323558u, true);
            goto L7;
            // R0 == 29 calls FUN_020C9EE4(51, 0); a nonzero result stores 30 into [R4] through L17
            // and L30, while zero leaves the word unchanged.
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323584u, 4, true);
            ctx.R0 = 51u;
            uint _r5_before_24 = ctx.R5;
            uint _r0_before_24 = 0u;
            uint _add_res_24 = (uint)(_r5_before_24 + _r0_before_24);
            ctx.N = (int)(_add_res_24) < 0;
            ctx.Z = (_add_res_24) == 0;
            ctx.C = _add_res_24 < _r5_before_24;
            ctx.V = (int)((_r5_before_24 ^ _add_res_24) & (_r0_before_24 ^ _add_res_24)) < 0;
            ctx.R1 = _add_res_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323617u;
            Recomp.PushActiveCall(34323616u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323616u)) return;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 2, true);
            uint _r0_before_25 = ctx.R0;
            ctx.Z = _r0_before_25 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 1, true);
            ctx.R0 = 30u;
            // Join point for L16, L24 and L32, where R0 already holds the value that L30 stores:
            // 30, 0 or 102.
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 1, true);
            Recomp.NoteBlock(ctx, 34323622u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323622u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323730u, true);
            goto L30;
            // R0 == 97: 2 << 8 = 512 is both the first argument and a copy saved at [SP + 4],
            // because R0 is overwritten by each call and the later arguments 681 and 682 are
            // rebuilt from the saved copy.
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 6, true);
            ctx.R0 = 2u;
            uint _lsl_res_26 = ctx.R0 << 8;
            // The carry takes bit 24, the last bit moved out by a left shift of 8.
            ctx.C = ((ctx.R0) & 0x1000000) != 0;
            ctx.R0 = _lsl_res_26;
            uint _mov_res_26 = 0u;
            ctx.N = (int)(_mov_res_26) < 0;
            ctx.Z = (_mov_res_26) == 0;
            ctx.R1 = _mov_res_26;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323637u;
            Recomp.PushActiveCall(34323636u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323636u)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 2, true);
            uint _r0_before_27 = ctx.R0;
            uint _r1_before_27 = 0u;
            uint _cmp_res_27 = (uint)(_r0_before_27 - _r1_before_27);
            ctx.Z = (_cmp_res_27) == 0;
            ctx.C = (uint)_r0_before_27 >= (uint)_r1_before_27;
            ctx.V = (int)((_r0_before_27 ^ _r1_before_27) & (_r0_before_27 ^ _cmp_res_27)) < 0;
            // A zero result continues at L21. A nonzero result stores 20 into [R4], calls
            // FUN_02093708(167), ignores its result and goes to L41.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323652u, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323616u, 4, true) + CPUTiming.FetchCycles(34323648u, 1, true);
            ctx.R0 = 20u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            uint _mov_res_28 = 167u;
            ctx.N = (int)(_mov_res_28) < 0;
            ctx.Z = (_mov_res_28) == 0;
            ctx.R0 = _mov_res_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158344u, true);
            ctx.R14 = 34323651u;
            Recomp.PushActiveCall(34323650u);
            FUN_02093708(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323650u)) return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323648u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Calls FUN_020C9EE4(681, 0), where 681 is the saved 512 plus 169; a zero result makes
            // L24 store 0 into [R4].
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323648u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0u;
            uint _r0_before_29 = ctx.R0;
            uint _r1_before_29 = 169u;
            uint _cmp_res_29 = (uint)(_r0_before_29 + _r1_before_29);
            ctx.N = (int)(_cmp_res_29) < 0;
            ctx.Z = (_cmp_res_29) == 0;
            ctx.C = _cmp_res_29 < _r0_before_29;
            ctx.V = (int)((_r0_before_29 ^ _cmp_res_29) & (_r1_before_29 ^ _cmp_res_29)) < 0;
            ctx.R0 = _cmp_res_29;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323663u;
            Recomp.PushActiveCall(34323662u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323662u)) return;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323648u, 2, true);
            uint _r0_before_30 = ctx.R0;
            ctx.Z = _r0_before_30 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323698u, true);
                goto L24;
            }
            // On a nonzero result, this block calls FUN_020C9EE4(682, 0) and writes 682 back into
            // [SP + 4], leaving that slot's contents for the exit pop to load into R2.
            Scheduler.Cycles += CPUTiming.FetchCycles(34323648u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0u;
            uint _r0_before_31 = ctx.R0;
            uint _r1_before_31 = 170u;
            uint _cmp_res_31 = (uint)(_r0_before_31 + _r1_before_31);
            ctx.N = (int)(_cmp_res_31) < 0;
            ctx.Z = (_cmp_res_31) == 0;
            ctx.C = _cmp_res_31 < _r0_before_31;
            ctx.V = (int)((_r0_before_31 ^ _cmp_res_31) & (_r1_before_31 ^ _cmp_res_31)) < 0;
            ctx.R0 = _cmp_res_31;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323679u;
            Recomp.PushActiveCall(34323678u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323678u)) return;
            // Turns the result r into R6 = 100 * (8 - r) / 8, divided as signed and rounded toward
            // zero. The arithmetic shift by 2 and then the logical shift by 29 give 7 for a
            // negative product and 0 otherwise, and that bias is added before the arithmetic shift
            // by 3. For example, r = 3 gives 500 and R6 = 62, and r = 11 gives -300, biased to
            // -293, so R6 = -37.
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323648u, 1, true) + CPUTiming.FetchCycles(34323680u, 9, true);
            ctx.R1 = 8u;
            ctx.R1 = ctx.R1 - ctx.R0;
            ctx.R0 = 100u;
            ctx.R2 = ctx.R1;
            uint _mul_val_32 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = _mul_val_32;
            ctx.R0 = (uint)((int)(ctx.R2) >> 2);
            ctx.R0 = ctx.R0 >> 29;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R6 = (uint)((int)(ctx.R0) >> 3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Stores 0 into [R4] by way of L17 and L30 when the call with 681 returned zero.
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323680u, 2, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323622u, true);
            goto L17;
            // Jump-table target: calls FUN_020C9EE4(374, 0); a zero result clears [R4] through L7,
            // and a nonzero result leaves it.
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323680u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323996u);
            ctx.R0 = 374u;
            uint _r5_before_33 = ctx.R5;
            uint _r0_before_33 = 0u;
            uint _add_res_33 = (uint)(_r5_before_33 + _r0_before_33);
            ctx.N = (int)(_add_res_33) < 0;
            ctx.Z = (_add_res_33) == 0;
            ctx.C = _add_res_33 < _r5_before_33;
            ctx.V = (int)((_r5_before_33 ^ _add_res_33) & (_r0_before_33 ^ _add_res_33)) < 0;
            ctx.R1 = _add_res_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323711u;
            Recomp.PushActiveCall(34323710u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323710u)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323680u, 1, true) + CPUTiming.FetchCycles(34323712u, 1, true);
            uint _r0_before_34 = ctx.R0;
            ctx.Z = _r0_before_34 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323558u, true);
            goto L7;
            // R0 == 58 calls FUN_020C9EE4(322, 0); a zero result stores -1 into [R4] through L29,
            // and a nonzero result leaves the word alone.
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34324000u);
            ctx.R0 = 322u;
            uint _r5_before_35 = ctx.R5;
            uint _r0_before_35 = 0u;
            uint _add_res_35 = (uint)(_r5_before_35 + _r0_before_35);
            ctx.N = (int)(_add_res_35) < 0;
            ctx.Z = (_add_res_35) == 0;
            ctx.C = _add_res_35 < _r5_before_35;
            ctx.V = (int)((_r5_before_35 ^ _add_res_35) & (_r0_before_35 ^ _add_res_35)) < 0;
            ctx.R1 = _add_res_35;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323725u;
            Recomp.PushActiveCall(34323724u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323724u)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 2, true);
            uint _r0_before_36 = ctx.R0;
            ctx.Z = _r0_before_36 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            // R5 is 0 on the paths from L28 and L33, so R5 - 1 wraps to 0xFFFFFFFF; this is the -1
            // that mode 0 at L42 tests for.
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 1, true);
            Recomp.NoteBlock(ctx, 34323728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323728u);
            ctx.R0 = ctx.R5 - 1;
            // The common store of R0 into [R4] for L17 and L29, followed by L41.
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
            goto L41;
            // Jump-table target: calls FUN_020C9EE4(205, 0); a nonzero result stores 102 through
            // L17, and zero leaves [R4].
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 4, true);
            ctx.R0 = 205u;
            uint _r5_before_37 = ctx.R5;
            uint _r0_before_37 = 0u;
            uint _add_res_37 = (uint)(_r5_before_37 + _r0_before_37);
            ctx.N = (int)(_add_res_37) < 0;
            ctx.Z = (_add_res_37) == 0;
            ctx.C = _add_res_37 < _r5_before_37;
            ctx.V = (int)((_r5_before_37 ^ _add_res_37) & (_r0_before_37 ^ _add_res_37)) < 0;
            ctx.R1 = _add_res_37;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323743u;
            Recomp.PushActiveCall(34323742u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323742u)) return;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323712u, 1, true) + CPUTiming.FetchCycles(34323744u, 1, true);
            uint _r0_before_38 = ctx.R0;
            ctx.Z = _r0_before_38 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 2, true);
            ctx.R0 = 102u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323622u, true);
            goto L17;
            // Jump-table target that makes no call and stores -1 into [R4] through L29.
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323728u, true);
            goto L29;
            // Jump-table target: calls FUN_020C9EE4(998, 0); a nonzero result clears [R4] through
            // L7.
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34324004u);
            ctx.R0 = 998u;
            uint _r5_before_39 = ctx.R5;
            uint _r0_before_39 = 0u;
            uint _add_res_39 = (uint)(_r5_before_39 + _r0_before_39);
            ctx.N = (int)(_add_res_39) < 0;
            ctx.Z = (_add_res_39) == 0;
            ctx.C = _add_res_39 < _r5_before_39;
            ctx.V = (int)((_r5_before_39 ^ _add_res_39) & (_r0_before_39 ^ _add_res_39)) < 0;
            ctx.R1 = _add_res_39;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323761u;
            Recomp.PushActiveCall(34323760u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323760u)) return;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 2, true);
            uint _r0_before_40 = ctx.R0;
            ctx.Z = _r0_before_40 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323808u, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323558u, true);
            goto L7;
            // R0 == 121: R6 becomes a hit count starting at 0, and the loop counter lives in the
            // frame slot at [SP], so it is reloaded from memory after each call instead of kept in
            // a register the call may change.
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 2, true);
            uint _r5_before_41 = ctx.R5;
            uint _r0_before_41 = 0u;
            uint _add_res_41 = (uint)(_r5_before_41 + _r0_before_41);
            ctx.V = (int)((_r5_before_41 ^ _add_res_41) & (_r0_before_41 ^ _add_res_41)) < 0;
            ctx.R6 = _add_res_41;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323744u, 3, true) + CPUTiming.FetchCycles(34323776u, 2, true);
            Recomp.NoteBlock(ctx, 34323770u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323770u);
            ctx.R0 = 162u;
            ctx.R1 = Loads.Word(ctx.R13);
            uint _r0_shift_42 = ctx.R0 << 2;
            ctx.N = (int)(_r0_shift_42) < 0;
            ctx.Z = (_r0_shift_42) == 0;
            // The carry takes bit 30, the last bit moved out by a left shift of 2.
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = _r0_shift_42;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 34323781u;
            Recomp.PushActiveCall(34323780u);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323780u)) return;
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 2, true);
            uint _r0_before_43 = ctx.R0;
            ctx.Z = _r0_before_43 == 0;
            // A nonzero result adds 1 to R6, so after the loop R6 counts the nonzero results, from
            // 0 to 10.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323786u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 1, true);
                ctx.R6 = ctx.R6 + 1;
            }
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 5, true);
            // The counter is incremented in its frame slot, and the loop repeats while the signed
            // new value is below 10, giving exactly ten calls when entered from L36.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 1;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            uint _r0_before_44 = ctx.R0;
            uint _r1_before_44 = 10u;
            uint _cmp_res_44 = (uint)(_r0_before_44 - _r1_before_44);
            ctx.N = (int)(_cmp_res_44) < 0;
            ctx.V = (int)((_r0_before_44 ^ _r1_before_44) & (_r0_before_44 ^ _cmp_res_44)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323770u, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 2, true);
            uint _r6_before_45 = ctx.R6;
            uint _r1_before_45 = 10u;
            uint _cmp_res_45 = (uint)(_r6_before_45 - _r1_before_45);
            ctx.N = (int)(_cmp_res_45) < 0;
            ctx.V = (int)((_r6_before_45 ^ _r1_before_45) & (_r6_before_45 ^ _cmp_res_45)) < 0;
            // A count of 10 or more goes to L40 and sets R6 = 0. Otherwise R2 = 10 - count and R1
            // = 10 are passed to L10, giving R6 = FUN_020185E8((10 - count) * 100, 10) + 5; for
            // example, a count of 4 passes 600 and 10.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323806u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 3, true);
                ctx.R1 = 10u;
                uint _r1_before_46 = ctx.R1;
                uint _r6_before_46 = ctx.R6;
                uint _sub_res_46 = _r1_before_46 - _r6_before_46;
                ctx.C = (uint)_r1_before_46 >= (uint)_r6_before_46;
                ctx.V = (int)((_r1_before_46 ^ _r6_before_46) & (_r1_before_46 ^ _sub_res_46)) < 0;
                ctx.R2 = _sub_res_46;
                Scheduler.Cycles += CPUTiming.JumpCycles(34323578u, true);
                goto L10;
            }
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323776u, 1, true);
            ctx.R6 = 0u;
            // Second stage, chosen by the mode in R7: 0 goes to L42, 1 to L48, 2 to L53, and any
            // other value goes straight to L58, which returns R5, still 0 on paths that came
            // through the first stage.
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 2, true);
            uint _r7_before_51 = ctx.R7;
            ctx.Z = _r7_before_51 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323822u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 2, true);
                uint _cmp_res_52 = ctx.R7 - 1u;
                ctx.Z = (_cmp_res_52) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34323884u, true);
                    goto L48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 2, true);
                uint _cmp_res_53 = ctx.R7 - 2u;
                ctx.Z = (_cmp_res_53) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34323946u, true);
                    goto L53;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34323978u, true);
                goto L58;
            }
            // Mode 0 reloads [R4], which the first stage may have rewritten. -1 (compared against
            // ~0) returns 1 at L43, 0 returns 0 at L44, and any other value goes to L45.
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 5, true);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ~ctx.R0;
            uint _r1_before_55 = ctx.R1;
            uint _r0_before_55 = ctx.R0;
            uint _cmp_res_55 = (uint)(_r1_before_55 - _r0_before_55);
            ctx.Z = (_cmp_res_55) == 0;
            ctx.C = (uint)_r1_before_55 >= (uint)_r0_before_55;
            ctx.V = (int)((_r1_before_55 ^ _r0_before_55) & (_r1_before_55 ^ _cmp_res_55)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323838u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 2, true);
                uint _r1_before_56 = ctx.R1;
                uint _r0_before_56 = 0u;
                uint _cmp_res_56 = (uint)(_r1_before_56 - _r0_before_56);
                ctx.Z = (_cmp_res_56) == 0;
                ctx.C = (uint)_r1_before_56 >= (uint)_r0_before_56;
                ctx.V = (int)((_r1_before_56 ^ _r0_before_56) & (_r1_before_56 ^ _cmp_res_56)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34323842u, true);
                    goto L44;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34323808u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34323846u, true);
                goto L45;
            }
            // Mode 0 with [R4] equal to -1 returns 1.
            L43:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34323808u, 1, true) + CPUTiming.FetchCycles(34323840u, 1, true);
            uint _r0_f1 = 1u;
            ctx.N = (int)(_r0_f1) < 0;
            ctx.Z = (_r0_f1) == 0;
            ctx.R0 = _r0_f1;
            // Pops the frame: R1 to R7 come back from offsets 0 to 24 and the return address from
            // 28, then SP rises by 32, undoing the entry push.
            uint _lr_f1 = ctx.R13;
            uint _lr_base_f1 = _lr_f1;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_lr_base_f1);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 24u);
            uint retAddr_f1 = NTRModern.ARM9.Memory.Read32(_lr_base_f1 + 28u);
            // Lowers the cycle count by the sequential-access saving for the eight consecutive
            // loads, matching the adjustment made for the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_base_f1, 8, false);
            ctx.R13 = _lr_f1 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_f1, (retAddr_f1 & 1u) != 0);
            // If the popped address, with its Thumb bit cleared, equals returnAddr, this is a
            // plain return to the caller; otherwise the address names where control goes next.
            if ((retAddr_f1 & ~1u) != returnAddr) {
                // A popped address that matches one of this routine's labels continues at that
                // label inside the same method call.
                switch (retAddr_f1 & ~1u) {
                    case 34323482u: goto L0;
                    case 34323488u: goto L1;
                    case 34323494u: goto L2;
                    case 34323534u: goto L3;
                    case 34323540u: goto L4;
                    case 34323546u: goto L5;
                    case 34323558u: goto L7;
                    case 34323562u: goto L8;
                    case 34323578u: goto L10;
                    case 34323590u: goto L12;
                    case 34323594u: goto L13;
                    case 34323608u: goto L15;
                    case 34323622u: goto L17;
                    case 34323624u: goto L18;
                    case 34323652u: goto L21;
                    case 34323698u: goto L24;
                    case 34323702u: goto L25;
                    case 34323716u: goto L27;
                    case 34323728u: goto L29;
                    case 34323730u: goto L30;
                    case 34323734u: goto L31;
                    case 34323750u: goto L33;
                    case 34323752u: goto L34;
                    case 34323766u: goto L36;
                    case 34323770u: goto L37;
                    case 34323786u: goto L39;
                    case 34323806u: goto L40;
                    case 34323808u: goto L41;
                    case 34323822u: goto L42;
                    case 34323838u: goto L43;
                    case 34323842u: goto L44;
                    case 34323846u: goto L45;
                    case 34323884u: goto L48;
                    case 34323894u: goto L49;
                    case 34323906u: goto L50;
                    case 34323942u: goto L52;
                    case 34323946u: goto L53;
                    case 34323956u: goto L54;
                    case 34323976u: goto L57;
                    case 34323978u: goto L58;
                }
                // Any other address within the 570 bytes starting at 34323442 is not a known label
                // and throws JumpError naming this exit site.
                if ((retAddr_f1 & ~1u) - 34323442u < 570u) {
                    throw Recomp.JumpError("FUN_020BBBF0", 34323840u, retAddr_f1);
                }
                // An address outside the routine is handed to IndirectJump, and then TailJump
                // receives the value R14 held before that jump, together with returnAddr.
                uint _link_f1 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr_f1);
                Recomp.TailJump(ctx, _link_f1, returnAddr);
            }
            // On a normal return, CPSR bit 0x20, the Thumb state bit, is set from bit 0 of the
            // popped address and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr_f1 & 1u) << 5), 255);
            return;
            // Mode 0 with [R4] equal to 0 returns 0 through the same frame pop and return-address
            // handling as L43.
            L44:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34323840u, 2, true);
            uint _r0_f2 = 0u;
            ctx.N = (int)(_r0_f2) < 0;
            ctx.Z = (_r0_f2) == 0;
            ctx.R0 = _r0_f2;
            uint _lr_f2 = ctx.R13;
            uint _lr_base_f2 = _lr_f2;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_lr_base_f2);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 24u);
            uint retAddr_f2 = NTRModern.ARM9.Memory.Read32(_lr_base_f2 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_base_f2, 8, false);
            ctx.R13 = _lr_f2 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_f2, (retAddr_f2 & 1u) != 0);
            if ((retAddr_f2 & ~1u) != returnAddr) {
                switch (retAddr_f2 & ~1u) {
                    case 34323482u: goto L0;
                    case 34323488u: goto L1;
                    case 34323494u: goto L2;
                    case 34323534u: goto L3;
                    case 34323540u: goto L4;
                    case 34323546u: goto L5;
                    case 34323558u: goto L7;
                    case 34323562u: goto L8;
                    case 34323578u: goto L10;
                    case 34323590u: goto L12;
                    case 34323594u: goto L13;
                    case 34323608u: goto L15;
                    case 34323622u: goto L17;
                    case 34323624u: goto L18;
                    case 34323652u: goto L21;
                    case 34323698u: goto L24;
                    case 34323702u: goto L25;
                    case 34323716u: goto L27;
                    case 34323728u: goto L29;
                    case 34323730u: goto L30;
                    case 34323734u: goto L31;
                    case 34323750u: goto L33;
                    case 34323752u: goto L34;
                    case 34323766u: goto L36;
                    case 34323770u: goto L37;
                    case 34323786u: goto L39;
                    case 34323806u: goto L40;
                    case 34323808u: goto L41;
                    case 34323822u: goto L42;
                    case 34323838u: goto L43;
                    case 34323842u: goto L44;
                    case 34323846u: goto L45;
                    case 34323884u: goto L48;
                    case 34323894u: goto L49;
                    case 34323906u: goto L50;
                    case 34323942u: goto L52;
                    case 34323946u: goto L53;
                    case 34323956u: goto L54;
                    case 34323976u: goto L57;
                    case 34323978u: goto L58;
                }
                // The same range check as at L43, with JumpError naming this exit site, 34323844.
                if ((retAddr_f2 & ~1u) - 34323442u < 570u) {
                    throw Recomp.JumpError("FUN_020BBBF0", 34323844u, retAddr_f2);
                }
                uint _link_f2 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr_f2);
                Recomp.TailJump(ctx, _link_f2, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr_f2 & 1u) << 5), 255);
            return;
            // Mode 0 with any other word: R5 = 0 becomes the result if FUN_020C9EE4(15, 0) returns
            // zero, since L46 then goes straight to L58.
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323840u, 5, true);
            ctx.R0 = 15u;
            ctx.R1 = 0u;
            uint _mov_res_65 = 0u;
            ctx.N = (int)(_mov_res_65) < 0;
            ctx.Z = (_mov_res_65) == 0;
            ctx.R5 = _mov_res_65;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323857u;
            Recomp.PushActiveCall(34323856u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323856u)) return;
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323840u, 2, true);
            uint _r0_before_66 = ctx.R0;
            ctx.Z = _r0_before_66 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323978u, true);
                goto L58;
            }
            // Otherwise, b is the byte at 34508069 + 38 * [R4], with entries 38 bytes apart, so a
            // word of 2 reads offset 76. The block then calls FUN_020185E8(R6 * b, 100).
            Scheduler.Cycles += CPUTiming.FetchCycles(34323840u, 6, true) + CPUTiming.FetchCycles(34323872u, 4, true);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = 38u;
            uint _r1_before_68 = ctx.R1;
            uint _r0_before_68 = 0u;
            uint _add_res_68 = (uint)(_r1_before_68 + _r0_before_68);
            ctx.C = _add_res_68 < _r1_before_68;
            ctx.V = (int)((_r1_before_68 ^ _add_res_68) & (_r0_before_68 ^ _add_res_68)) < 0;
            ctx.R2 = _add_res_68;
            uint _mul_val_68 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = _mul_val_68;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34324008u);
            ctx.R0 = 34508069u;
            ctx.R1 = 100u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
            uint _mul_val_68b = (uint)(ctx.R6 * ctx.R0);
            ctx.R0 = _mul_val_68b;
            ctx.N = (int)(_mul_val_68b) < 0;
            ctx.Z = (_mul_val_68b) == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34323881u;
            Recomp.PushActiveCall(34323880u);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323880u)) return;
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323872u, 2, true);
            // The mode 0 result is the FUN_020185E8 result plus 1, returned through L58.
            ctx.R5 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323978u, true);
            goto L58;
            // Mode 1 first clamps a negative [R4] to 0 in memory; zero and positive values are
            // left as they are.
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323872u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            uint _r0_before_71 = ctx.R0;
            uint _r1_before_71 = 0u;
            uint _cmp_res_71 = (uint)(_r0_before_71 - _r1_before_71);
            ctx.N = (int)(_cmp_res_71) < 0;
            ctx.V = (int)((_r0_before_71 ^ _r1_before_71) & (_r0_before_71 ^ _cmp_res_71)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323894u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323872u, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            }
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323872u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323984u);
            ctx.R0 = 35298048u;
            // The byte at 35298048 + 6 is clamped in memory to at most 100. The unsigned "higher"
            // test (C set and Z clear) skips the store for 0 to 100, so 150 becomes 100 while 100
            // stays unchanged.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6u);
            uint _r1_before_73 = ctx.R1;
            uint _r0_before_73 = 100u;
            uint _cmp_res_73 = (uint)(_r1_before_73 - _r0_before_73);
            ctx.Z = (_cmp_res_73) == 0;
            ctx.C = (uint)_r1_before_73 >= (uint)_r0_before_73;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323906u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323872u, 1, true) + CPUTiming.FetchCycles(34323904u, 1, true);
                ctx.R1 = 100u;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 6u, (byte)ctx.R1);
            }
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323904u, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34323984u);
            ctx.R0 = 35298048u;
            // Computes t = FUN_020185E8(p * b, 100), where p is the clamped byte and b is the byte
            // at 34508069 + 38 * [R4]; for example, p = 50 and b = 40 pass 2000 and 100.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6u);
            ctx.R0 = 38u;
            uint _r2_before_78 = ctx.R2;
            uint _r0_before_78 = 0u;
            uint _add_res_78 = (uint)(_r2_before_78 + _r0_before_78);
            ctx.C = _add_res_78 < _r2_before_78;
            ctx.V = (int)((_r2_before_78 ^ _add_res_78) & (_r0_before_78 ^ _add_res_78)) < 0;
            ctx.R3 = _add_res_78;
            uint _mul_val_78 = (uint)(ctx.R0 * ctx.R3);
            ctx.R3 = _mul_val_78;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34324008u);
            ctx.R0 = 34508069u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R3);
            uint _mul_val_79 = (uint)(ctx.R1 * ctx.R0);
            ctx.R0 = _mul_val_79;
            uint _mov_res_80 = 100u;
            ctx.N = (int)(_mov_res_80) < 0;
            ctx.Z = (_mov_res_80) == 0;
            ctx.R1 = _mov_res_80;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34323931u;
            Recomp.PushActiveCall(34323930u);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323930u)) return;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323904u, 3, true) + CPUTiming.FetchCycles(34323936u, 3, true);
            // Then calls FUN_020185E8(R6 * t, 100), so R6, either the table word or the value set
            // by the first stage, scales the mode 1 result.
            ctx.R1 = ctx.R0;
            uint _mul_val_84 = (uint)(ctx.R6 * ctx.R1);
            ctx.R1 = _mul_val_84;
            uint _r1_before_85 = ctx.R1;
            uint _r0_before_85 = 0u;
            uint _add_res_85 = (uint)(_r1_before_85 + _r0_before_85);
            ctx.C = _add_res_85 < _r1_before_85;
            ctx.V = (int)((_r1_before_85 ^ _add_res_85) & (_r0_before_85 ^ _add_res_85)) < 0;
            ctx.R0 = _add_res_85;
            uint _mov_res_85 = 100u;
            ctx.N = (int)(_mov_res_85) < 0;
            ctx.Z = (_mov_res_85) == 0;
            ctx.R1 = _mov_res_85;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34323943u;
            Recomp.PushActiveCall(34323942u);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323942u)) return;
            // Join point for L51 and L56: events are serviced, and the last call's R0 becomes the
            // result in R5, which L58 returns.
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323936u, 2, true);
            Recomp.NoteBlock(ctx, 34323942u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34323942u);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34323978u, true);
            goto L58;
            // Mode 2 clamps a negative [R4] to 0 in memory, in the same way as mode 1.
            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323936u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            uint _r0_before_87 = ctx.R0;
            uint _r1_before_87 = 0u;
            uint _cmp_res_87 = (uint)(_r0_before_87 - _r1_before_87);
            ctx.N = (int)(_cmp_res_87) < 0;
            ctx.C = (uint)_r0_before_87 >= (uint)_r1_before_87;
            ctx.V = (int)((_r0_before_87 ^ _r1_before_87) & (_r0_before_87 ^ _cmp_res_87)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323956u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34323936u, 2, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            }
            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323936u, 4, true);
            // Calls FUN_020C9EE4(15, 2), the only call here with a second argument other than 0 or
            // the loop counter.
            ctx.R0 = 15u;
            uint _mov_res_88 = 2u;
            ctx.N = (int)(_mov_res_88) < 0;
            ctx.Z = (_mov_res_88) == 0;
            ctx.R1 = _mov_res_88;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34323965u;
            Recomp.PushActiveCall(34323964u);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323964u)) return;
            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323936u, 2, true);
            uint _r0_before_89 = ctx.R0;
            uint _r1_before_89 = 0u;
            uint _cmp_res_89 = (uint)(_r0_before_89 - _r1_before_89);
            ctx.N = (int)(_cmp_res_89) < 0;
            ctx.Z = (_cmp_res_89) == 0;
            ctx.C = (uint)_r0_before_89 >= (uint)_r1_before_89;
            ctx.V = (int)((_r0_before_89 ^ _r1_before_89) & (_r0_before_89 ^ _cmp_res_89)) < 0;
            // A zero result returns 4 through L57. Otherwise FUN_0207FD48 receives the clamped
            // [R4] in R0, and its R0 is returned through L52.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34323976u, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34323968u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34078024u, true);
            ctx.R14 = 34323975u;
            Recomp.PushActiveCall(34323974u);
            FUN_0207FD48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34323974u)) return;
            L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323968u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34323942u, true);
            goto L52;
            L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(34323968u, 1, true);
            ctx.R5 = 4u;
            // Common exit for modes 1 and 2, unknown modes, and both outcomes of mode 0's L45:
            // returns R5 in R0 and handles the popped address in the same way as L43.
            L58:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34323968u, 2, true);
            uint _r5_before_f4 = ctx.R5;
            uint _r0_before_f4 = 0u;
            uint _r0_f4 = (uint)(_r5_before_f4 + _r0_before_f4);
            ctx.N = (int)(_r0_f4) < 0;
            ctx.Z = (_r0_f4) == 0;
            ctx.C = _r0_f4 < _r5_before_f4;
            ctx.V = (int)((_r5_before_f4 ^ _r0_f4) & (_r0_before_f4 ^ _r0_f4)) < 0;
            ctx.R0 = _r0_f4;
            uint _lr_f4 = ctx.R13;
            uint _lr_base_f4 = _lr_f4;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_lr_base_f4);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 16u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 20u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 24u);
            uint retAddr_f4 = NTRModern.ARM9.Memory.Read32(_lr_base_f4 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lr_base_f4, 8, false);
            ctx.R13 = _lr_f4 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_f4, (retAddr_f4 & 1u) != 0);
            if ((retAddr_f4 & ~1u) != returnAddr) {
                switch (retAddr_f4 & ~1u) {
                    case 34323482u: goto L0;
                    case 34323488u: goto L1;
                    case 34323494u: goto L2;
                    case 34323534u: goto L3;
                    case 34323540u: goto L4;
                    case 34323546u: goto L5;
                    case 34323558u: goto L7;
                    case 34323562u: goto L8;
                    case 34323578u: goto L10;
                    case 34323590u: goto L12;
                    case 34323594u: goto L13;
                    case 34323608u: goto L15;
                    case 34323622u: goto L17;
                    case 34323624u: goto L18;
                    case 34323652u: goto L21;
                    case 34323698u: goto L24;
                    case 34323702u: goto L25;
                    case 34323716u: goto L27;
                    case 34323728u: goto L29;
                    case 34323730u: goto L30;
                    case 34323734u: goto L31;
                    case 34323750u: goto L33;
                    case 34323752u: goto L34;
                    case 34323766u: goto L36;
                    case 34323770u: goto L37;
                    case 34323786u: goto L39;
                    case 34323806u: goto L40;
                    case 34323808u: goto L41;
                    case 34323822u: goto L42;
                    case 34323838u: goto L43;
                    case 34323842u: goto L44;
                    case 34323846u: goto L45;
                    case 34323884u: goto L48;
                    case 34323894u: goto L49;
                    case 34323906u: goto L50;
                    case 34323942u: goto L52;
                    case 34323946u: goto L53;
                    case 34323956u: goto L54;
                    case 34323976u: goto L57;
                    case 34323978u: goto L58;
                }
                // The same range check as at L43, with JumpError naming this exit site, 34323980.
                if ((retAddr_f4 & ~1u) - 34323442u < 570u) {
                    throw Recomp.JumpError("FUN_020BBBF0", 34323980u, retAddr_f4);
                }
                uint _link_f4 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr_f4);
                Recomp.TailJump(ctx, _link_f4, returnAddr);
            }
            // A normal return sets the Thumb state bit from the popped address, as at L43, and the
            // method then ends.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr_f4 & 1u) << 5), 255);
        }
    }
}
