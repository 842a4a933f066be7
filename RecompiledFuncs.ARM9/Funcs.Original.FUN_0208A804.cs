/*
 * Runs one Thumb routine against the ARM9 register context. It saves R3–R5 and LR, keeps the first
 * argument in R5 and the second in R4, and selects a 0xB0-byte record by the word at
 * 0x21A5C98+0x68. If bit 0 of that record's word at 0x21A5EF0 is set, it returns at once.
 * Otherwise a byte five past that word picks, through a jump table, between calling FUN_02087700,
 * clearing a halfword and calling FUN_020876AC, or neither. FUN_02087204 follows when R4 is zero,
 * then byte 2 is stored at R5+0xE and FUN_02089444 and FUN_020894C0 run in that order. Each call
 * is bracketed so the scheduler can unwind out of the routine and later re-enter at the matching
 * label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0208A804(RecompContext ctx) {
                Recomp.NoteEntry(0x0208A804);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped LR against it to tell a normal return from a jump elsewhere.
                uint __ret = ctx.R14 & ~1u;
                // When the scheduler is resuming this routine after an unwind, control jumps
                // straight to the matching label and skips the prologue and its stack push.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0208a836)) goto bb2;
                    if (Recomp.TakePendingResume(0x0208a83a)) goto bb3;
                    if (Recomp.TakePendingResume(0x0208a83c)) goto bb4;
                    if (Recomp.TakePendingResume(0x0208a846)) goto bb5;
                    if (Recomp.TakePendingResume(0x0208a84e)) goto bb6;
                    if (Recomp.TakePendingResume(0x0208a85a)) goto bb7;
                    if (Recomp.TakePendingResume(0x0208a862)) goto bb8;
                    if (Recomp.TakePendingResume(0x0208a866)) goto bb9;
                }
                Cycles += CPUTiming.FetchCycles(0x0208a800, 12, true);
                Recomp.NoteBlock(ctx, 0x0208A804);
                // Pending scheduler events are serviced before the frame is built, once the cycle
                // counter reaches the next event time.
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0208A804);
                uint _sp = ctx.R13;
                // The 16-byte frame holds R3, R4, R5 and LR, lowest register at the lowest
                // address, in the same order the epilogue loads them back.
                uint _frame = _sp - 0x10u;
                Write32(_frame + 0x0u, ctx.R3);
                Write32(_frame + 0x4u, ctx.R4);
                Write32(_frame + 0x8u, ctx.R5);
                Write32(_frame + 0xcu, ctx.R14);
                // The cost is lowered by the saving for four consecutive word accesses.
                Cycles -= CPUTiming.SequentialSaving(_frame, 4, true);
                ctx.R13 = _sp - 0x10u;
                ctx.R5 = ctx.R0;
                Cycles += CPUTiming.ReadWordCycles(0x0208a868);
                ctx.R0 = 0x21a5c98u;
                // Adding zero copies the second argument into R4 and sets flags. C always comes
                // out false because the sum cannot wrap.
                uint __add_a = ctx.R1, __add_b = 0x0u, __add_r = __add_a + __add_b;
                ctx.C = __add_r < __add_a;
                ctx.V = (int)((__add_a ^ __add_r) & (__add_b ^ __add_r)) < 0;
                // _add
                ctx.R4 = __add_r;
                // The index word is scaled by 0xB0 into a byte offset kept in R1 for the later
                // accesses at 0x21A5EF0, 0x21A5EF5 and 0x21A5F30. For example, index 3 gives
                // offset 0x210.
                ctx.R0 = Loads.Word(ctx.R0 + 0x68u);
                ctx.R1 = 0xb0u;
                Cycles += CPUTiming.ReadWordCycles(0x0208a86c);
                ctx.R2 = 0x21a5ef0u;
                uint __mul_r = ctx.R0 * ctx.R1;
                ctx.R1 = __mul_r;
                ctx.R3 = Loads.Word(ctx.R2 + ctx.R1);
                ctx.R2 = 0x1u;
                uint __and_r = ctx.R2 & ctx.R3;
                ctx.N = (int)__and_r < 0;
                ctx.Z = __and_r == 0;
                // _and
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0208a866, (true)); goto bb9; }
                Cycles += CPUTiming.FetchCycles(0x0208a800, 2, true) + CPUTiming.FetchCycles(0x0208a820, 2, true);
                Cycles += CPUTiming.ReadWordCycles(0x0208a870);
                ctx.R2 = 0x21a5ef5u;
                ctx.R2 = Read8(ctx.R2 + ctx.R1);
                uint __add_a__1 = ctx.R2, __add_b__1 = 0x4u;
                uint __add_r__1 = (__add_a__1 - __add_b__1);
                ctx.Z = __add_r__1 == 0;
                ctx.C = __add_a__1 >= __add_b__1;
                // _cmp
                if (ctx.C && !ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0208a846, (true)); goto bb5; }
                Cycles += CPUTiming.FetchCycles(0x0208a820, 6, true);
                uint __add_a__2 = ctx.R2, __add_b__2 = 0x0u, __add_r__2 = __add_a__2 + __add_b__2;
                ctx.V = (int)((__add_a__2 ^ __add_r__2) & (__add_b__2 ^ __add_r__2)) < 0;
                // _add
                ctx.R2 = __add_r__2;
                // The table entry is the byte at 0x0208A830 plus the index, read from emulated
                // memory.
                ctx.R2 = ctx.R2 + 0x0208a82au;
                ctx.R2 = Read8(ctx.R2 + 6u);
                ctx.R2 = ctx.R2 << 16;
                // The shift left and arithmetic shift right by 16 sign-extend the low halfword. A
                // byte read is at most 0xFF, so the value is unchanged. C receives bit 15, the
                // last bit shifted out.
                uint __asr_r2 = unchecked((uint)((int)ctx.R2 >> 16));
                ctx.N = (int)__asr_r2 < 0;
                ctx.Z = __asr_r2 == 0;
                ctx.C = (ctx.R2 & 0x8000u) != 0;
                ctx.R2 = __asr_r2;
                // The target is 0x0208A82E plus the table byte. Offsets 0x8, 0xE and 0x18 reach
                // bb2, bb4 and bb5; any other sum throws.
                uint _jtaddr_e80 = 0x0208a82e + ctx.R2;
                Cycles += CPUTiming.JumpCycles(_jtaddr_e80, (true));
                switch (_jtaddr_e80 & ~1u) {
                    case 0x0208a836: goto bb2;
                    case 0x0208a83c: goto bb4;
                    case 0x0208a846: goto bb5;
                    default: throw Recomp.SwitchError("FUN_0208A804", 0x0208A82A, _jtaddr_e80);
                }
                bb2:
                Cycles += CPUTiming.FetchCycles(0x0208a820, 2, true) + CPUTiming.JumpCycles(0x02087700, (true));
                // The return address has bit 0 set so the callee returns in Thumb state. Push and
                // Pop of the active call bracket the call for the unwinding machinery.
                ctx.R14 = 0x0208a83bu;
                Recomp.PushActiveCall(0x0208A83A);
                Funcs.FUN_02087700(ctx);
                Recomp.PopActiveCall();
                // If an unwind started inside the callee and this point is not where it resumes,
                // the routine leaves at once. The pending-resume check at entry later brings
                // control back to the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A83A)) return;
                bb3:
                Cycles += CPUTiming.FetchCycles(0x0208a820, 1, true) + CPUTiming.JumpCycles(0x0208a846, (true));
                goto bb5;
                bb4:
                Cycles += CPUTiming.FetchCycles(0x0208a820, 2, true) + CPUTiming.FetchCycles(0x0208a840, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x0208a874);
                // _word
                ctx.R2 = 0x21a5f30u;
                uint __mov_r2 = 0x0u;
                ctx.N = (int)__mov_r2 < 0;
                ctx.Z = __mov_r2 == 0;
                // _const
                ctx.R3 = __mov_r2;
                // The halfword at 0x21A5F30 plus the record offset still in R1 is cleared before
                // FUN_020876AC is called.
                Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                Cycles += CPUTiming.JumpCycles(0x020876ac, (true));
                ctx.R14 = 0x0208a847u;
                Recomp.PushActiveCall(0x0208A846);
                Funcs.FUN_020876AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A846)) return;
                bb5:
                Cycles += CPUTiming.FetchCycles(0x0208a840, 2, true);
                // When R4, the second argument, is zero, FUN_02087204 is called first. Any other
                // value goes straight to bb7.
                uint __cmp_a = ctx.R4, __cmp_b = 0x0u, __cmp_r = (__cmp_a - __cmp_b);
                ctx.Z = __cmp_r == 0;
                ctx.C = __cmp_a >= __cmp_b;
                ctx.V = (int)((__cmp_a ^ __cmp_b) & (__cmp_a ^ __cmp_r)) < 0;
                // _cmp
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0208a84e, (true)); goto bb6; }
                Cycles += CPUTiming.FetchCycles(0x0208a840, 2, true);
                uint __cmp_a__1 = ctx.R4, __cmp_b__1 = 0x1u;
                uint __cmp_r__1 = (__cmp_a__1 - __cmp_b__1);
                ctx.C = __cmp_a__1 >= __cmp_b__1;
                ctx.V = (int)((__cmp_a__1 ^ __cmp_b__1) & (__cmp_a__1 ^ __cmp_r__1)) < 0;
                // _cmp
                Cycles += CPUTiming.JumpCycles(0x0208a85a, (true));
                goto bb7;
                bb6:
                Cycles += CPUTiming.FetchCycles(0x0208a840, 6, true) + CPUTiming.JumpCycles(0x02087204, (true));
                Cycles += CPUTiming.ReadWordCycles(0x0208a868);
                // _word
                ctx.R0 = 0x21a5c98u;
                ctx.R1 = 0x1u;
                ctx.R0 = Loads.Word(ctx.R0 + 0x68u);
                uint __mov_r2__1 = 0x65u;
                ctx.N = (int)__mov_r2__1 < 0;
                ctx.Z = __mov_r2__1 == 0;
                // _const
                ctx.R2 = __mov_r2__1;
                ctx.R14 = 0x0208a85bu;
                Recomp.PushActiveCall(0x0208A85A);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A85A)) return;
                bb7:
                Cycles += CPUTiming.FetchCycles(0x0208a840, 3, true) + CPUTiming.FetchCycles(0x0208a860, 1, true);
                uint __mov_r0 = 0x2u;
                ctx.N = (int)__mov_r0 < 0;
                ctx.Z = __mov_r0 == 0;
                // _const
                ctx.R0 = __mov_r0;
                // R5 still holds the first argument, so byte 2 lands at offset 0xE of the memory
                // it points to.
                Write8(ctx.R5 + 0xeu, (byte)(ctx.R0));
                Cycles += CPUTiming.JumpCycles(0x02089444, (true));
                ctx.R14 = 0x0208a863u;
                Recomp.PushActiveCall(0x0208A862);
                Funcs.FUN_02089444(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A862)) return;
                bb8:
                Cycles += CPUTiming.FetchCycles(0x0208a860, 2, true) + CPUTiming.JumpCycles(0x020894c0, (true));
                ctx.R14 = 0x0208a867u;
                Recomp.PushActiveCall(0x0208A866);
                Funcs.FUN_020894C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A866)) return;
                // Shared exit for every path: it reloads R3, R4 and R5, takes the saved LR from
                // the frame built at entry, and releases those 16 bytes.
                bb9:
                uint _popped_r14;
                do {
                    Cycles += 1 + CPUTiming.FetchCycles(0x0208a860, 1, true);
                    uint _sp__1 = ctx.R13;
                    uint _addr_r3 = _sp__1;
                    ctx.R3 = Read32(_addr_r3);
                    uint _addr_r4 = _addr_r3 + 0x4u;
                    ctx.R4 = Read32(_addr_r4);
                    uint _addr_r5 = _addr_r3 + 0x8u;
                    ctx.R5 = Read32(_addr_r5);
                    uint _addr_r14 = _addr_r3 + 0xcu;
                    _popped_r14 = Read32(_addr_r14);
                    Cycles -= CPUTiming.SequentialSaving(_addr_r3, 4, false);
                    ctx.R13 = _sp__1 + 0x10u;
                    Cycles += CPUTiming.JumpCycles(_popped_r14, (_popped_r14 & 1) != 0);
                    uint _spill_lr = ctx.R14;
                    // Bx
                    if ((_popped_r14 & ~1u) == __ret) break;
                    switch (_popped_r14 & ~1u) {
                        case 0x0208a836: goto bb2;
                        case 0x0208a83c: goto bb4;
                        case 0x0208a846: goto bb5;
                        case 0x0208a84e: goto bb6;
                        case 0x0208a85a: goto bb7;
                        case 0x0208a866: goto bb9;
                        default: break;
                    }
                    // An address inside this routine's range that matches no label throws. Any
                    // address outside the range is followed as an indirect jump and then a tail
                    // jump.
                    if ((_popped_r14 & ~1u) >= 0x0208A806u && (_popped_r14 & ~1u) <= 0x0208A877u) throw Recomp.JumpError("FUN_0208A804", 0x0208A866, _popped_r14);
                    Recomp.IndirectJump(ctx, _popped_r14);
                    Recomp.TailJump(ctx, _spill_lr, __ret);
                } while (false);
                // CPSR bit 5 (Thumb state) takes bit 0 of the return address. All other bits are
                // kept.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((_popped_r14 & 1) << 5), 0xff);
            }
        }
    }
}
