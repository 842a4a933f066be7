/*
 * Two guest ARM9 routines run against a RecompContext register file. Each fetch, jump and stack
 * transfer is charged to the shared NTRModern scheduler cycle counter, and events are serviced
 * once that counter reaches NextEvent. FUN_02068B84 takes an object pointer in R0 and decrements
 * the count word at offset 36. When the count hits zero it calls FUN_020290C0 once and returns 0;
 * otherwise it calls FUN_0205F324 three times, scales each result into a stack slot, passes
 * pointers to those slots to FUN_020290D4, and returns 1. Both paths set bit 0 of the word at
 * offset 4 of the structure that offset 32 points to, and FUN_02068C1C calls FUN_020250AC and
 * returns its own R0 argument.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using ARM9 = LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02068B84(RecompContext ctx)
        {
            ARM9.Recomp.NoteEntry(33983364); // fn 0x02068B84
            // cpsrT is the caller's return address without its Thumb bit; a popped return target
            // equal to it means an ordinary return rather than a jump elsewhere.
            uint cpsrT = ctx.R14 & ~1u;
            // When an unwound call is being resumed, each check matches one call site's resume
            // address and jumps straight past that call, skipping the prologue; 33983406 instead
            // re-enters at L_L1.
            if (ARM9.Recomp.HasPendingResume)
            {
                if (ARM9.Recomp.TakePendingResume(33983388)) goto L_L0;
                if (ARM9.Recomp.TakePendingResume(33983406)) goto L_L1;
                if (ARM9.Recomp.TakePendingResume(33983418)) goto L_L2;
                if (ARM9.Recomp.TakePendingResume(33983450)) goto L_L3;
                if (ARM9.Recomp.TakePendingResume(33983474)) goto L_L4;
                if (ARM9.Recomp.TakePendingResume(33983496)) goto L_L5;
            }
            // The fetch cost of the first instructions is charged before the block is noted and
            // pending events are handled.
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983360, 6, true);
            ARM9.Recomp.NoteBlock(ctx, 0x02068B84);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                ARM9.Recomp.HandleEvents(ctx, 0x02068B84);
            }
            // Pushes R1-R7 and LR as one 32-byte frame; in the non-zero path the slots at SP, SP+4
            // and SP+8 are reused for the three products, so the epilogue reloads R1-R3 with those
            // products.
            var _old_cb = ctx.R13;
            var _dst_cb = _old_cb - 0x20u;
            NTRModern.ARM9.Memory.Write32(unchecked((uint)_dst_cb), ctx.R1);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 4)), ctx.R2);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 8)), ctx.R3);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 12)), ctx.R4);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 16)), ctx.R5);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 20)), ctx.R6);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 24)), ctx.R7);
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 28)), ctx.R14);
            // The saving reported for the eight-word sequential transfer is taken off after the
            // stores, as for every multi-word transfer here.
            NTRModern.ARM9.Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_dst_cb, 8, true);
            ctx.R13 = _old_cb - 32u;
            ctx.R5 = ctx.R0; // mov
            // Decrements the count at R5+36 and stores it back before testing; R4 keeps the new
            // count for L_L2. Example: 1 becomes 0 and takes the zero path, 5 becomes 4 and
            // branches to L_L1.
            ctx.R0 = ARM9.Loads.Word(ctx.R5 + 36u);
            uint _sub_mi = ctx.R0 - 1u;
            ctx.Z = (_sub_mi == 0);
            ctx.R4 = _sub_mi; // subs
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R4);
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33983406, true);
                goto L_L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983360, 6, true);
            // 75 shifted left by 2 is 300, so FUN_020290C0 receives the word at R5+32 plus 300.
            ctx.R0 = 75u; // mov
            ctx.R1 = ARM9.Loads.Word(ctx.R5 + 32u);
            ctx.R0 = ctx.R0 << 2;
            uint _add_in = ctx.R1;
            uint _add_is = ctx.R0;
            uint _add_io = _add_in + _add_is;
            ctx.N = (_add_io & 0x80000000u) != 0;
            ctx.Z = (_add_io == 0);
            ctx.C = _add_io < _add_in;
            ctx.V = ((_add_in ^ _add_io) & (_add_is ^ _add_io) & 0x80000000u) != 0;
            ctx.R0 = _add_io; // adds
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33722560, false);
            // LR is the resume address plus 1, marking a Thumb return; if the callee unwinds and
            // resuming here is refused, this routine returns at once.
            ctx.R14 = 33983389u;
            ARM9.Recomp.PushActiveCall(33983388u);
            Funcs.FUN_020290C0(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983388u)) return;
        L_L0:
            NTRModern.ARM9.Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(33983360, 2, true) + ARM9.CPUTiming.FetchCycles(33983392, 7, true);
            // Clearing bit 0 and then OR-ing in 1 leaves bit 0 set and every other bit of the word
            // at offset 4 unchanged.
            ctx.R2 = ARM9.Loads.Word(ctx.R5 + 32u);
            ctx.R0 = 1u; // mov
            ctx.R1 = ARM9.Loads.Word(ctx.R2 + 4u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u; // mov
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 4u, ctx.R0);
            // The zero-count path returns 0 in R0.
            ctx.R0 = 0; // mov
            ctx.N = (ctx.R0 & 0x80000000u) != 0;
            ctx.Z = (ctx.R0 == 0);
            // The epilogue pops R1-R7 and takes the saved LR as the return target, raising SP by
            // 32.
            uint _old_aq = ctx.R13;
            uint _dst_aq = _old_aq;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(unchecked((uint)_dst_aq));
            ctx.R2 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 4)));
            ctx.R3 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 8)));
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 12)));
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 16)));
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 20)));
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 24)));
            uint ctrdt = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_aq + 28)));
            NTRModern.ARM9.Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_dst_aq, 8, false);
            ctx.R13 = (uint)_old_aq + 32u;
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(ctrdt, (ctrdt & 1u) != 0);
            // If the popped target is not the caller's address, it is checked. L_L1's address
            // re-enters at L_L1. Addresses from entry+2 up to 33983516 (33983364 + 2 + 150, the
            // next routine's entry) fall inside this code and throw. Any other target is
            // dispatched as an indirect jump followed by a tail jump back.
            if ((ctrdt & ~1u) != cpsrT)
            {
                if ((ctrdt & ~1u) == 33983406u) goto L_L1;
                if ((ctrdt & ~1u) - 33983366u < 150u) throw ARM9.Recomp.JumpError("FUN_02068B84", 33983404, ctrdt);
                uint savedLr = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, ctrdt);
                ARM9.Recomp.TailJump(ctx, savedLr, cpsrT);
            }
            // Bit 0 of the return target selects Thumb state and is copied into CPSR bit 5,
            // following ARM interworking.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctrdt & 1u) << 5), 0xFF);
            return;
        L_L1:
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983392, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.ReadWordCycles(33983512);
            // FUN_0205F324 gets R0 equal to this constant and R1 = 100; R6 also keeps 100 for
            // L_L4. The adds with zero and the movs only set flags beside plain copies.
            ctx.R7 = 0x02121528u; // ldr = 0x2121528
            ctx.R1 = 0x64u; // movs
            uint _lcv_iq = ctx.R7;
            uint _lcvlo_ir = 0x00000000u;
            uint _lcvsum_is = _lcv_iq + _lcvlo_ir;
            ctx.C = (_lcvsum_is < _lcv_iq);
            ctx.V = ((_lcv_iq ^ _lcvsum_is) & (_lcvlo_ir ^ _lcvsum_is) & 0x80000000u) != 0;
            ctx.R0 = _lcvsum_is; // adds
            uint _cmp_it = 0x64u;
            ctx.N = (_cmp_it & 0x80000000u) != 0;
            ctx.Z = (_cmp_it == 0);
            ctx.R6 = _cmp_it; // movs
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(0x0205F324, true);
            ctx.R14 = 33983419u;
            ARM9.Recomp.PushActiveCall(33983418u);
            Funcs.FUN_0205F324(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983418u)) return;
        L_L2:
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983392, 3, true) + ARM9.CPUTiming.FetchCycles(33983424, 13, true);
            // Signed division of the count by 4, rounding toward zero: a negative value gets a
            // bias of 3 from the two shifts before the final arithmetic shift. Example: -5 gives
            // bias 3, and -2 >> 2 = -1; 9 gives bias 0, and 9 >> 2 = 2.
            ctx.R1 = (uint)((int)ctx.R4 >> 1);
            ctx.R1 = ctx.R1 >> 30;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = (uint)(((int)ctx.R1) >> 2);
            // The first result minus 50, times the quarter count, goes to the slot at SP; for
            // example, result 70 with count 8 stores 20 * 2 = 40, and products wrap modulo 2^32.
            ctx.R0 = ctx.R0 - 50u;
            uint _mul_iu = ctx.R1 * ctx.R0;
            ctx.R0 = _mul_iu; // muls
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // The count is reloaded from R5+36 rather than reused from R4, so a value changed by
            // the call is seen; R4 takes its quarter for use after the next call.
            ctx.R1 = ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R0 = (uint)((int)ctx.R1 >> 1);
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R4 = (uint)(((int)ctx.R0) >> 2);
            uint _lcv_iv = ctx.R7;
            uint _lcvlo_iw = 0x00000000u;
            uint _lcvsum_ix = _lcv_iv + _lcvlo_iw;
            ctx.C = (_lcvsum_ix < _lcv_iv);
            ctx.V = ((_lcv_iv ^ _lcvsum_ix) & (_lcvlo_iw ^ _lcvsum_ix) & 0x80000000u) != 0;
            ctx.R0 = _lcvsum_ix; // adds
            uint _cmp_iy = 0x64u;
            ctx.N = (_cmp_iy & 0x80000000u) != 0;
            ctx.Z = (_cmp_iy == 0);
            ctx.R1 = _cmp_iy; // movs
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(0x0205F324, true);
            ctx.R14 = 33983451u;
            ARM9.Recomp.PushActiveCall(33983450u);
            Funcs.FUN_0205F324(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983450u)) return;
        L_L3:
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983424, 3, true) + ARM9.CPUTiming.FetchCycles(33983456, 9, true);
            // The second product is stored at SP+4, using the same formula as the first.
            ctx.R0 = ctx.R0 - 50u;
            uint _mul_iz = ctx.R4 * ctx.R0;
            ctx.R0 = _mul_iz; // muls
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // The third call gets the same constant in R0 and 100 in R1.
            ctx.R1 = ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R0 = (uint)((int)ctx.R1 >> 1);
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R4 = (uint)(((int)ctx.R0) >> 2);
            uint _lcv_ja = ctx.R7;
            uint _lcvlo_jb = 0x00000000u;
            uint _lcvsum_jc = _lcv_ja + _lcvlo_jb;
            ctx.C = (_lcvsum_jc < _lcv_ja);
            ctx.V = ((_lcv_ja ^ _lcvsum_jc) & (_lcvlo_jb ^ _lcvsum_jc) & 0x80000000u) != 0;
            ctx.R0 = _lcvsum_jc; // adds
            uint _cmp_jd = 0x64u;
            ctx.N = (_cmp_jd & 0x80000000u) != 0;
            ctx.Z = (_cmp_jd == 0);
            ctx.R1 = _cmp_jd; // movs
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(0x0205F324, true);
            ctx.R14 = 33983475u;
            ARM9.Recomp.PushActiveCall(33983474u);
            Funcs.FUN_0205F324(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983474u)) return;
        L_L4:
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983456, 7, true) + ARM9.CPUTiming.FetchCycles(33983488, 4, true);
            // The third product goes to SP+8.
            ctx.R0 = ctx.R0 - 50u;
            uint _mul_je = ctx.R4 * ctx.R0;
            ctx.R0 = _mul_je; // muls
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ARM9.Loads.Word(ctx.R5 + 32u);
            // R6 was 100 at L_L1, so if the calls left it unchanged this adds 300 to the word at
            // R5+32, the same offset the zero-count path passes on.
            ctx.R6 = ctx.R6 + 200u;
            uint _add_jf = ctx.R0;
            uint _add_jh = ctx.R6;
            uint _add_ji = _add_jf + _add_jh;
            ctx.N = (_add_ji & 0x80000000u) != 0;
            ctx.Z = (_add_ji == 0);
            ctx.C = _add_ji < _add_jf;
            ctx.V = ((_add_jf ^ _add_ji) & (_add_jh ^ _add_ji) & 0x80000000u) != 0;
            ctx.R0 = _add_ji; // adds
            // FUN_020290D4 receives the slot pointers in reverse order: R1 points to the third
            // product, R2 to the second and R3 to the first.
            ctx.R1 = ctx.R13 + 8u;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R3 = ctx.R13; // mov
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33722580, false);
            ctx.R14 = 33983497u;
            ARM9.Recomp.PushActiveCall(33983496u);
            Funcs.FUN_020290D4(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983496u)) return;
        L_L5:
            NTRModern.ARM9.Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(33983488, 8, true);
            // Sets bit 0 at offset 4 of the R5+32 structure as the zero path does, and leaves R0
            // at 1 as this path's return value.
            ctx.R2 = ARM9.Loads.Word(ctx.R5 + 32u);
            ctx.R0 = 1u; // mov
            ctx.R1 = ARM9.Loads.Word(ctx.R2 + 4u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u; // mov
            uint _or_jj = ctx.R1 | ctx.R0;
            ctx.N = (_or_jj & 0x80000000u) != 0;
            ctx.Z = (_or_jj == 0);
            ctx.R1 = _or_jj; // orrs
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 4u, ctx.R1);
            uint _old_jk = ctx.R13;
            uint _dst_jk = _old_jk;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(unchecked((uint)_dst_jk));
            ctx.R2 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 4)));
            ctx.R3 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 8)));
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 12)));
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 16)));
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 20)));
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 24)));
            uint ctrel = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jk + 28)));
            NTRModern.ARM9.Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_dst_jk, 8, false);
            ctx.R13 = (uint)_old_jk + 32u;
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(ctrel, (ctrel & 1u) != 0);
            // Same return-target checks as the zero path, reporting a different site in the error.
            if ((ctrel & ~1u) != cpsrT)
            {
                if ((ctrel & ~1u) == 33983406u) goto L_L1;
                if ((ctrel & ~1u) - 33983366u < 150u) throw ARM9.Recomp.JumpError("FUN_02068B84", 33983510, ctrel);
                uint savedLr = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, ctrel);
                ARM9.Recomp.TailJump(ctx, savedLr, cpsrT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctrel & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps R0 in R4 across the call to FUN_020250AC and returns it in R0; the callee also
        /// receives it, since R0 is unchanged before the call.
        /// </summary>
        public static void FUN_02068C1C(RecompContext ctx)
        {
            ARM9.Recomp.NoteEntry(33983516); // fn 0x02068C1C
            uint cpsrT = ctx.R14 & ~1u;
            // A pending resume at the single call site skips the prologue and the call and
            // continues at the cycle charge after it, using the frame and R4 already set up on the
            // first pass.
            if (!ARM9.Recomp.HasPendingResume || !ARM9.Recomp.TakePendingResume(33983524))
            {
                NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(33983488, 2, true) + ARM9.CPUTiming.FetchCycles(33983520, 2, true);
                ARM9.Recomp.NoteBlock(ctx, 0x02068C1C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    ARM9.Recomp.HandleEvents(ctx, 0x02068C1C);
                }
                // Pushes R4 and LR as an 8-byte frame.
                var _old_cb = ctx.R13;
                var _dst_cb = _old_cb - 0x8u;
                NTRModern.ARM9.Memory.Write32(unchecked((uint)_dst_cb), ctx.R4);
                NTRModern.ARM9.Memory.Write32(unchecked((uint)(_dst_cb + 4)), ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_dst_cb, 2, true);
                ctx.R13 = _old_cb - 8u;
                // Adding zero copies R0 into R4 and sets the flags.
                uint _add_jo = ctx.R0;
                uint _add_jp = 0x00000000u;
                uint _add_jq = _add_jo + _add_jp;
                ctx.N = (_add_jq & 0x80000000u) != 0;
                ctx.Z = (_add_jq == 0);
                ctx.C = _add_jq < _add_jo;
                ctx.V = ((_add_jo ^ _add_jq) & (_add_jp ^ _add_jq) & 0x80000000u) != 0;
                ctx.R4 = _add_jq; // adds
                NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33706156, true);
                ctx.R14 = 33983525u;
                ARM9.Recomp.PushActiveCall(33983524u);
                Funcs.FUN_020250AC(ctx);
                ARM9.Recomp.PopActiveCall();
                if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(33983524u)) return;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(33983520, 2, true);
            uint _add_jl = ctx.R4;
            uint _add_jm = 0x00000000u;
            uint _add_jn = _add_jl + _add_jm;
            ctx.N = (_add_jn & 0x80000000u) != 0;
            ctx.Z = (_add_jn == 0);
            ctx.C = _add_jn < _add_jl;
            ctx.V = ((_add_jl ^ _add_jn) & (_add_jm ^ _add_jn) & 0x80000000u) != 0;
            ctx.R0 = _add_jn; // adds
            // Pops R4 and the return target, raising SP by 8.
            uint _old_jo = ctx.R13;
            uint _dst_jo = _old_jo;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked((uint)_dst_jo));
            uint ctrer = NTRModern.ARM9.Memory.Read32(unchecked((uint)(_dst_jo + 4)));
            NTRModern.ARM9.Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_dst_jo, 2, false);
            ctx.R13 = (uint)_old_jo + 8u;
            NTRModern.ARM9.Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(ctrer, (ctrer & 1u) != 0);
            if ((ctrer & ~1u) != cpsrT)
            {
                // Targets from entry+2 through entry+11 (33983518 to 33983527) fall inside this
                // routine and throw; other mismatched targets go through an indirect jump and then
                // a tail jump.
                if ((ctrer & ~1u) - 33983518u < 10u) throw ARM9.Recomp.JumpError("FUN_02068C1C", 33983526, ctrer);
                uint savedLr = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, ctrer);
                ARM9.Recomp.TailJump(ctx, savedLr, cpsrT);
            }
            // Thumb state for the return follows bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctrer & 1u) << 5), 0xFF);
        }
    }
}
