/*
 * Four ARM9 Thumb routines run against a shared RecompContext, reading arguments from R0–R3 and
 * the guest stack at R13 and working through guest memory. Each one charges fetch, jump and memory
 * cycles to Scheduler.Cycles and lets pending events fire. It then saves callee registers and the
 * return address on the stack, calls other Funcs routines, and pops to return. Two routines fill
 * or update sub-blocks at fixed offsets of a block passed in R0. The other two only pass four
 * stack words and four register values to FUN_02025218. Each call is bracketed by
 * PushActiveCall/PopActiveCall, and labels after calls let a pending resume re-enter a routine
 * part-way through.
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
            // 0x02058178
            public static void FUN_02058178(RecompContext ctx)
            {
                NoteEntry(0x02058178);
                // _lr is the caller's return address with bit 0 (the Thumb bit) cleared. The
                // epilogue compares the popped address against it to choose between a plain return
                // and an indirect jump.
                uint _lr = ctx.R14 & ~1U;
                // A pending resume whose address matches a post-call label jumps straight to that
                // label, skipping the entry cycle charge and the register push.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02058190)) goto l_02058190;
                    if (TakePendingResume(0x0205819E)) goto l_0205819E;
                    if (TakePendingResume(0x020581B0)) goto l_020581B0;
                }
                // Fetch cycles are charged before the block runs, and scheduler events are handled
                // once the count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058160, 4, true) + CPUTiming.FetchCycles(0x02058180, 8, true);
                NoteBlock(ctx, 0x02058178);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02058178);
                {
                    // Push R4, R5, R6 and LR as a descending block of four words. R13 drops by 16
                    // after the stores, and SequentialSaving reduces the charge for the four
                    // sequential accesses.
                    uint _sp_0 = ctx.R13;
                    uint _a_4194 = _sp_0 - 16;
                    Memory.Write32(_a_4194    , ctx.R4);
                    Memory.Write32(_a_4194 + 4, ctx.R5);
                    Memory.Write32(_a_4194 + 8, ctx.R6);
                    Memory.Write32(_a_4194 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4194, 4, true);
                    ctx.R13 = _sp_0 - 16;
                }
                // R5 keeps the block pointer for the whole routine, and R4/R6 hold the third and
                // fourth arguments across the first call, because R0–R3 are not reused after a
                // call.
                ctx.R5 = ctx.R0;
                Memory.Write32(ctx.R5, ctx.R1);
                ctx.R1 = ctx.R5;
                ctx.R4 = ctx.R2;
                ctx.R6 = ctx.R3;
                // First call: FUN_02022768(block+36, block+56, 32, 24). The adds that build R1 and
                // R3 also set flags.
                ctx.R0 = ctx.R0 + 36;
                {
                    uint _old = ctx.R1;
                    ctx.R1 = _old + 56; ctx.C = ctx.R1 < _old; ctx.V = (((_old ^ ctx.R1) & (56U ^ ctx.R1)) >> 31) != 0;
                }
                ctx.R2 = 32;
                ctx.R3 = 24; ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02022768, true);
                // R14 carries the return address with bit 0 set for Thumb. If an unwind is in
                // progress and cannot resume here, the routine returns at once instead of
                // continuing.
                ctx.R14 = 0x02058191;
                PushActiveCall(0x02058190);
                Funcs.FUN_02022768(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02058190)) return;
                l_02058190:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058180, 7, true);
                // Second call: FUN_02029FB0(block+4, block+36, third argument, fourth argument).
                // The add of 0 to R3 only sets flags.
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R5 + 4;
                ctx.R1 = ctx.R1 + 36;
                ctx.R2 = ctx.R4;
                ctx.R3 = ctx.R6 + 0; ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0; ctx.C = ctx.R3 < ctx.R6; ctx.V = (((ctx.R6 ^ ctx.R3) & (0 ^ ctx.R3)) >> 31) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029FB0, true);
                ctx.R14 = 0x0205819F;
                PushActiveCall(0x0205819E);
                Funcs.FUN_02029FB0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205819E)) return;
                l_0205819E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058180, 1, true) + CPUTiming.FetchCycles(0x020581A0, 2, true);
                // The fifth argument sits on the caller's stack just above the 16 pushed bytes, so
                // it is read at R13+16. A value of zero skips the third call.
                ctx.R2 = Loads.Word(ctx.R13 + 16); ctx.N = (int)(ctx.R2) < 0; ctx.Z = ctx.R2 == 0;
                ctx.C = ctx.R2 >= 0; ctx.V = (((ctx.R2 ^ 0) & (ctx.R2 ^ ctx.R2)) >> 31) != 0;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020581B0, true);
                else
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581A0, 6, true);
                // Third call: FUN_0202A770(block+4, block+36, fifth argument, 0), with R2 still
                // holding the value loaded above.
                ctx.R0 = ctx.R5 + 4;
                ctx.R5 = ctx.R5 + 36;
                ctx.R1 = ctx.R5; ctx.R1 += 0; ctx.C = ctx.R1 < ctx.R5; ctx.V = (((ctx.R5 ^ ctx.R1) & (0 ^ ctx.R1)) >> 31) != 0;
                ctx.R3 = 0; ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A770, true);
                ctx.R14 = 0x020581B1;
                PushActiveCall(0x020581B0);
                Funcs.FUN_0202A770(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020581B0)) return;
                }
                l_020581B0:
                uint _pop_10;
                // The epilogue pops R4–R6 and the return address. An address equal to _lr returns
                // normally, and one equal to 0x020581B0 re-runs the pop. One elsewhere in
                // 0x0205817A up to 0x020581B2 (0x0205817A + 0x38) raises a JumpError. Any other
                // address goes through IndirectJump and then TailJump.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020581A0, 1, true);
                    {
                        uint _sp_0 = ctx.R13;
                        uint _a_4404 = _sp_0 + 0;
                        ctx.R4 = Memory.Read32(_a_4404);
                        ctx.R5 = Memory.Read32(_a_4404 + 4);
                        ctx.R6 = Memory.Read32(_a_4404 + 8);
                        _pop_10 = Memory.Read32(_a_4404 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4404, 4, false);
                        ctx.R13 = _sp_0 + 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_pop_10, (_pop_10 & 1) != 0);
                        if ((_pop_10 & ~1U) != _lr) {
                            if ((_pop_10 & ~1U) == 0x020581B0) continue;
                            if ((_pop_10 & ~1U) - 0x0205817A < 0x38U) throw Recomp.JumpError(nameof(FUN_02058178), 0x020581B0, _pop_10);
                            uint _ret = ctx.R14;
                            IndirectJump(ctx, _pop_10);
                            TailJump(ctx, _ret, _lr);
                        }
                        break;
                    }
                }
                // Bit 5 is the Thumb state, copied from bit 0 of the return address so the caller
                // resumes in the matching instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0b0010_0000U) | (((_pop_10) & 1) << 5), 0b1111_1111);
                return;
            }

            // 0x020581B4
            public static void FUN_020581B4(RecompContext ctx)
            {
                NoteEntry(0x020581B4);
                uint _lr = ctx.R14 & ~1U;
                if (HasPendingResume) {
                    if (TakePendingResume(0x020581C2)) goto l_020581C2;
                    if (TakePendingResume(0x020581C4)) goto l_020581C4;
                    if (TakePendingResume(0x020581D0)) goto l_020581D0;
                    if (TakePendingResume(0x02058208)) goto l_02058208;
                    if (TakePendingResume(0x02058214)) goto l_02058214;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581A0, 5, true);
                NoteBlock(ctx, 0x020581B4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020581B4);
                {
                    uint _sp_0 = ctx.R13;
                    uint _a_4300 = _sp_0 - 16;
                    Memory.Write32(_a_4300    , ctx.R4);
                    Memory.Write32(_a_4300 + 4, ctx.R5);
                    Memory.Write32(_a_4300 + 8, ctx.R6);
                    Memory.Write32(_a_4300 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4300, 4, true);
                    ctx.R13 = _sp_0 - 16;
                }
                // R5 holds the block, R6 a count from R1, and R4 a flag from R2. The flag is
                // tested twice: first to pick the element size, later to pick how an offset is
                // packed.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R4 = ctx.R2; ctx.Z = ctx.R4 == 0;
                // A zero flag selects a size of 32 and a nonzero flag selects 64; both paths meet
                // at l_020581C4.
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020581C2, true);
                else
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581A0, 1, true) + CPUTiming.FetchCycles(0x020581C0, 1, true);
                ctx.R2 = 64;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020581C4, true);
                goto l_020581C4;
                }
                l_020581C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581C0, 1, true);
                ctx.R2 = 32;
                l_020581C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581C0, 6, true);
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R5 + 4;
                {
                    uint _old = ctx.R1;
                    ctx.R1 = _old + 36; ctx.C = ctx.R1 < _old; ctx.V = (((_old ^ ctx.R1) & (36U ^ ctx.R1)) >> 31) != 0;
                }
                // Call FUN_0202A770(block+4, block+36, count*size), with R3 left as the caller
                // passed it. For example, a count of 3 with the flag set requests 192.
                ctx.R2 = ctx.R6 * ctx.R2; ctx.N = (int)(ctx.R2) < 0; ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A770, true);
                ctx.R14 = 0x020581D1;
                PushActiveCall(0x020581D0);
                Funcs.FUN_0202A770(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020581D0)) return;
                l_020581D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581C0, 8, true) + CPUTiming.FetchCycles(0x020581E0, 12, true);
                // After the call, R0 holds whatever FUN_0202A770 left there and is used as a
                // record pointer. R3 becomes the record's word at +8 minus the block's word at
                // +12, and that difference shifted right by 14 is stored at +16.
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                ctx.R1 = Loads.Word(ctx.R5 + 12);
                ctx.R6 = 2;
                ctx.R3 = ctx.R2 - ctx.R1;
                ctx.R1 = ctx.R3 >> 14;
                Memory.Write32(ctx.R0 + 16, ctx.R1);
                // Bit 0 of the block's first word moves to bit 1 and is merged into the halfword
                // at +22 after bit 1 is cleared. For a first word of 0x00030005, the shifts give
                // 0x0005, then 0x80000000, then 2.
                ctx.R5 = Loads.Word(ctx.R5);
                ctx.R1 = Loads.Halfword(ctx.R0 + 22);
                ctx.R5 = ctx.R5 << 16;
                ctx.R5 = ctx.R5 >> 16;
                ctx.R5 = ctx.R5 << 31;
                ctx.R2 = ctx.R0;
                ctx.R1 = ctx.R1 & ~ctx.R6;
                ctx.R5 = ctx.R5 >> 30;
                ctx.R1 = ctx.R1 | ctx.R5;
                ctx.R2 = ctx.R2 + 22;
                Memory.Write16(ctx.R0 + 22, (ushort)ctx.R1);
                // Flags are set from the flag in R4 before R4 is reused for the reloaded halfword
                // at +22, so the branch still tests the caller's flag.
                ctx.Z = ctx.R4 == 0; ctx.V = (((ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R4)) >> 31) != 0;
                ctx.R4 = Loads.Halfword(ctx.R2);
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058208, true);
                else
                {
                // With the flag set, bit 0 of the halfword at +22 is set and R1 takes bits 6–13 of
                // the difference, which is the difference in 64-byte units truncated to 8 bits. A
                // difference of 0x340 becomes 0x0D000000 after the left shift and 13 after the
                // right shift.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020581E0, 4, true) + CPUTiming.FetchCycles(0x02058200, 4, true);
                ctx.R1 = 1;
                ctx.R4 = ctx.R4 & ~ctx.R1;
                ctx.R1 = 1;
                ctx.R1 = ctx.R1 | ctx.R4;
                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                ctx.R1 = ctx.R3 << 18;
                ctx.C = (ctx.R1 & 0x00800000U) != 0;
                ctx.R1 = ctx.R1 >> 24; ctx.N = (int)(ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058214, true);
                goto l_02058214;
                }
                // With the flag clear, bit 0 of the halfword is cleared and R1 takes bits 5–13 of
                // the difference, which is the difference in 32-byte units masked to 9 bits. A
                // difference of 0x340 gives 26. The mask 511 comes from a literal word read at
                // 0x02058218.
                l_02058208:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058200, 6, true);
                ctx.R1 = 1;
                ctx.R4 = ctx.R4 & ~ctx.R1;
                Memory.Write16(ctx.R2, (ushort)ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058218);
                ctx.R1 = 511;
                // C takes bit 4, the last bit shifted out by the shift right by 5.
                ctx.C = (ctx.R3 & 16) != 0;
                ctx.R2 = ctx.R3 >> 5;
                ctx.R1 = ctx.R1 & ctx.R2; ctx.N = (int)(ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
                l_02058214:
                uint _pop_10;
                // Both paths store R1 as the halfword at +20 inside the loop, so a popped address
                // of 0x02058214 repeats that store along with the pop. Other popped addresses
                // either jump to their matching labels or, between 0x020581B6 and 0x0205821C,
                // raise a JumpError.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058200, 2, true);
                    Memory.Write16(ctx.R0 + 20, (ushort)ctx.R1);
                    {
                        uint _sp_0 = ctx.R13;
                        uint _a_4404 = _sp_0 + 0;
                        ctx.R4 = Memory.Read32(_a_4404);
                        ctx.R5 = Memory.Read32(_a_4404 + 4);
                        ctx.R6 = Memory.Read32(_a_4404 + 8);
                        _pop_10 = Memory.Read32(_a_4404 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4404, 4, false);
                        ctx.R13 = _sp_0 + 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_pop_10, (_pop_10 & 1) != 0);
                        uint _target = _pop_10 & ~1U;
                        if (_target != _lr) {
                            if (_target == 0x020581C2) goto l_020581C2;
                            if (_target == 0x020581C4) goto l_020581C4;
                            if (_target == 0x02058208) goto l_02058208;
                            if (_target == 0x02058214) continue;
                            if (_target - 0x020581B6 < 0x66U) throw Recomp.JumpError(nameof(FUN_020581B4), 0x02058216, _pop_10);
                            uint _ret = ctx.R14;
                            IndirectJump(ctx, _pop_10);
                            TailJump(ctx, _ret, _lr);
                        }
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b0010_0000U) | (((_pop_10) & 1) << 5), 0b1111_1111);
                return;
            }

            // 0x0205821C
            public static void FUN_0205821C(RecompContext ctx)
            {
                NoteEntry(0x0205821C);
                uint _lr = ctx.R14 & ~1U;
                // A pending resume at 0x02058238 skips the push, the argument setup and the call,
                // entering at the stack cleanup. Otherwise the block runs from the top.
                if (!HasPendingResume || !TakePendingResume(0x02058238)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058200, 2, true) + CPUTiming.FetchCycles(0x02058220, 12, true);
                NoteBlock(ctx, 0x0205821C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0205821C);
                {
                    // Only R3 and LR are pushed, 8 bytes in all, and R3 is restored from the same
                    // slot on exit.
                    uint _sp_0 = ctx.R13;
                    uint _a_4516 = _sp_0 - 8;
                    Memory.Write32(_a_4516    , ctx.R3);
                    Memory.Write32(_a_4516 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4516, 2, true);
                    ctx.R13 = _sp_0 - 8;
                }
                // Sixteen more bytes hold four words passed on the stack to FUN_02025218: 0, 0,
                // 255 and 191, from the lowest address up.
                ctx.R13 = ctx.R13 - 16;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R0 = 255;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 191;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                // R0 is a literal word read at 0x0205823C, and R1, R2 and R3 are 0, 1 and 2 as
                // register arguments.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205823C);
                ctx.R0 = 35216004;
                ctx.R2 = 1;
                ctx.R3 = 2; ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025218, true);
                ctx.R14 = 0x02058239;
                PushActiveCall(0x02058238);
                Funcs.FUN_02025218(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02058238)) return;
                }
                // Releasing the 16 argument bytes before the pop leaves R13 pointing at the saved
                // R3/LR pair.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058220, 2, true);
                ctx.R13 = ctx.R13 + 16;
                {
                    uint _sp_0 = ctx.R13;
                    uint _a_4520 = _sp_0 + 0;
                    ctx.R3 = Memory.Read32(_a_4520);
                    uint _pop_8 = Memory.Read32(_a_4520 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4520, 2, false);
                    ctx.R13 = _sp_0 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_8, (_pop_8 & 1) != 0);
                    // A popped address in 0x0205821E up to 0x02058240 raises a JumpError. Any
                    // other address that differs from _lr goes through IndirectJump and TailJump.
                    if ((_pop_8 & ~1U) != _lr) {
                        if ((_pop_8 & ~1U) - 0x0205821E < 0x22U) throw Recomp.JumpError(nameof(FUN_0205821C), 0x0205823A, _pop_8);
                        uint _ret = ctx.R14;
                        IndirectJump(ctx, _pop_8);
                        TailJump(ctx, _ret, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b0010_0000U) | (((_pop_8) & 1) << 5), 0b1111_1111);
                    return;
                }
            }

            // 0x02058240
            public static void FUN_02058240(RecompContext ctx)
            {
                NoteEntry(0x02058240);
                uint _lr = ctx.R14 & ~1U;
                // This routine has the same layout as FUN_0205821C, with its resume point at
                // 0x0205825E.
                if (!HasPendingResume || !TakePendingResume(0x0205825E)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058240, 15, true);
                NoteBlock(ctx, 0x02058240);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02058240);
                {
                    uint _sp_0 = ctx.R13;
                    uint _a_4574 = _sp_0 - 8;
                    Memory.Write32(_a_4574    , ctx.R3);
                    Memory.Write32(_a_4574 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4574, 2, true);
                    ctx.R13 = _sp_0 - 8;
                }
                // The four stack words here are 0, 75, 255 and 117. R0 comes from a literal read
                // at 0x02058264 and R1–R3 are set as in FUN_0205821C.
                ctx.R13 = ctx.R13 - 16;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = 75;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 255;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 117;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058264);
                ctx.R0 = 35216004;
                ctx.R2 = 1;
                ctx.R3 = 2; ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025218, true);
                ctx.R14 = 0x0205825F;
                PushActiveCall(0x0205825E);
                Funcs.FUN_02025218(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205825E)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058240, 1, true) + CPUTiming.FetchCycles(0x02058260, 1, true);
                ctx.R13 = ctx.R13 + 16;
                {
                    uint _sp_0 = ctx.R13;
                    uint _a_4588 = _sp_0 + 0;
                    ctx.R3 = Memory.Read32(_a_4588);
                    uint _pop_8 = Memory.Read32(_a_4588 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_4588, 2, false);
                    ctx.R13 = _sp_0 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_8, (_pop_8 & 1) != 0);
                    if ((_pop_8 & ~1U) != _lr) {
                        // A popped address in 0x02058242 up to 0x02058268 (0x02058242 + 0x26)
                        // raises a JumpError.
                        if ((_pop_8 & ~1U) - 0x02058242 < 0x26U) throw Recomp.JumpError(nameof(FUN_02058240), 0x02058260, _pop_8);
                        uint _ret = ctx.R14;
                        IndirectJump(ctx, _pop_8);
                        TailJump(ctx, _ret, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b0010_0000U) | (((_pop_8) & 1) << 5), 0b1111_1111);
                    return;
                }
            }
        }
    }
}
