/*
 * Searches three tables of records for one whose object returns the caller's R0 from a table call,
 * and returns that object, a newly built copy of it, or 0 in R0. The outer loop takes R4 = 0..2 as
 * an index into the pointer array at 0x02100834. The inner loop steps through 76-byte records
 * until one has a zero word at offset 4. On a match, a sign-extended byte located through
 * FUN_0200FD20 picks the path. A value of 76 or 108 allocates and fills a new object, copies the
 * source's count-prefixed array into it and appends it to a linked list rooted at 0x0219E1EC; any
 * other value calls a function on the found object and returns it. Each block adds emulated
 * cycles, and after each call an unwinding check may leave the method early.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Address: 0x0206C2D0
            /// Size:    304 bytes
            /// </summary>
            /// <remarks>
            /// BL: FUN_0200FD20, FUN_02026998, FUN_02026E04, FUN_020230DC, FUN_0202318C, FUN_02026C94
            /// </remarks>
            public static void FUN_0206C2D0(RecompContext ctx)
            {
                // Address 0x0206C2D0
                Recomp.NoteEntry(0x0206C2D0U);
                // This is the entry return address with the Thumb bit cleared. Both exits compare
                // the popped return address against it to tell a plain return from a jump
                // elsewhere.
                uint _c2b_retLR = ctx.R14 & ~1u;
                // When a suspended run is resumed, each continuation or branch-target address is
                // offered to TakePendingResume in turn. The first one it accepts jumps straight
                // into that block, skipping the prologue. If none is accepted, execution falls
                // through to the normal entry below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0206C2DAU)) goto body_0206c2da;
                    if (Recomp.TakePendingResume(0x0206C2E0U)) goto body_0206c2e0;
                    if (Recomp.TakePendingResume(0x0206C2ECU)) goto body_0206c2ec;
                    if (Recomp.TakePendingResume(0x0206C2F8U)) goto body_0206c2f8;
                    if (Recomp.TakePendingResume(0x0206C30CU)) goto body_0206c30c;
                    if (Recomp.TakePendingResume(0x0206C316U)) goto body_0206c316;
                    if (Recomp.TakePendingResume(0x0206C31CU)) goto body_0206c31c;
                    if (Recomp.TakePendingResume(0x0206C32EU)) goto body_0206c32e;
                    if (Recomp.TakePendingResume(0x0206C348U)) goto body_0206c348;
                    if (Recomp.TakePendingResume(0x0206C34EU)) goto body_0206c34e;
                    if (Recomp.TakePendingResume(0x0206C358U)) goto body_0206c358;
                    if (Recomp.TakePendingResume(0x0206C35CU)) goto body_0206c35c;
                    if (Recomp.TakePendingResume(0x0206C364U)) goto body_0206c364;
                    if (Recomp.TakePendingResume(0x0206C37EU)) goto body_0206c37e;
                    if (Recomp.TakePendingResume(0x0206C380U)) goto body_0206c380;
                    if (Recomp.TakePendingResume(0x0206C392U)) goto body_0206c392;
                    if (Recomp.TakePendingResume(0x0206C39AU)) goto body_0206c39a;
                    if (Recomp.TakePendingResume(0x0206C3B4U)) goto body_0206c3b4;
                    if (Recomp.TakePendingResume(0x0206C3BEU)) goto body_0206c3be;
                    if (Recomp.TakePendingResume(0x0206C3C8U)) goto body_0206c3c8;
                    if (Recomp.TakePendingResume(0x0206C3D2U)) goto body_0206c3d2;
                    if (Recomp.TakePendingResume(0x0206C3D6U)) goto body_0206c3d6;
                    if (Recomp.TakePendingResume(0x0206C3D8U)) goto body_0206c3d8;
                    if (Recomp.TakePendingResume(0x0206C3E0U)) goto body_0206c3e0;
                    if (Recomp.TakePendingResume(0x0206C3E6U)) goto body_0206c3e6;
                }
                // Charges the fetch cycles of the first five instructions and records the block.
                // Once Scheduler.Cycles reaches NextEvent, pending events are handled before any
                // register or memory work.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2C0U, 5, true);
                Recomp.NoteBlock(ctx, 0x0206C2D0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0206C2D0U); }
                {
                    // Pushes R3, R4, R5, R6, R7 and LR as a 24-byte frame, with the lowest
                    // register at the lowest address. Both exits read the same six words back from
                    // SP. R3 is saved and restored but is not otherwise touched here.
                    uint _saveBase = ctx.R13 - 24;
                    Memory.Write32(_saveBase, ctx.R3);
                    Memory.Write32(_saveBase + 4, ctx.R4);
                    Memory.Write32(_saveBase + 8, ctx.R5);
                    Memory.Write32(_saveBase + 12, ctx.R6);
                    Memory.Write32(_saveBase + 16, ctx.R7);
                    Memory.Write32(_saveBase + 20, ctx.R14);
                    // SP is lowered only after all six stores, so the frame ends up exactly at the
                    // new SP where both exits pop it.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveBase, 6, true);
                    ctx.R13 -= 24;
                }
                // R6 keeps the caller's R0 for the whole search as the key each record's call
                // result must equal. R4 is the table index and starts at 0.
                ctx.R6 = ctx.R0;
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3ECU);
                // This is the base of the three-entry pointer array, loaded from the literal at
                // 0x0206C3EC, which ReadWordCycles charges for. The jump goes to the bound check
                // first, so the body runs for R4 = 0, 1 and 2 only.
                ctx.R7 = 0x02100834;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3E0U, true);
                goto body_0206c3e0;
            body_0206c2da:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2C0U, 3, true);
                Recomp.NoteBlock(ctx, 0x0206C2DAU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0206C2DAU); }
                // R5 = word at R7 + R4 × 4, the first record of table R4. For example, R4 = 2
                // reads the pointer at 0x02100834 + 8.
                ctx.R0 = ctx.R4 << 2;
                ctx.R5 = Loads.Word(ctx.R7 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3D8U, true);
                goto body_0206c3d8;
            body_0206c2e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2E0U, 3, true);
                Recomp.NoteBlock(ctx, 0x0206C2E0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0206C2E0U); }
                // A record's first word is an object pointer. When it is zero, the record is
                // skipped at 0x0206C3D6 without any call, and R5 moves on by 76.
                ctx.R0 = Loads.Word(ctx.R5);
                {
                    // Emulates a compare of R0 with zero; the branch that follows reads only Z.
                    uint _a = ctx.R0;
                    uint _b = 0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3D6U, true);
                    goto body_0206c3d6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2E0U, 3, true);
                // The object's first word points to a function table, and the entry at offset 16
                // is called with the object in R0. Bit 0 of the target tells JumpCycles and the
                // called code whether it is Thumb.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 16);
                {
                    uint _target = ctx.R1;
                    // R14 is set to the continuation address with bit 0 set, so the callee returns
                    // in Thumb state to 0x0206C2EC.
                    ctx.R14 = 0x0206C2ED;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x0206C2ED;
                    Recomp.LookupFunc(_target)(ctx);
                    // If the callee is unwinding and TryResumeAt does not take this address, the
                    // method returns at once and leaves the unwind to its own caller. Otherwise
                    // execution continues at the label that follows.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C2ECU))
                    {
                        return;
                    }
                }
            body_0206c2ec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2E0U, 2, true);
                // Only Z is derived here, from R6 minus the call's result. Any difference skips
                // the record by adding 76 to R5 and testing the next one.
                ctx.Z = ctx.R6 - ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3D6U, true);
                    goto body_0206c3d6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2E0U, 4, true);
                // R0 = record address + 12 is passed to FUN_0200FD20. The value it returns in R0
                // is then used as a byte offset from that same address.
                ctx.R0 = ctx.R5;
                {
                    uint _a = ctx.R0;
                    uint _b = 12;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20U, true);
                ctx.R14 = 0x0206C2F9;
                Recomp.PushActiveCall(0x0206C2F8U);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C2F8U))
                {
                    return;
                }
            body_0206c2f8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C2E0U, 4, true) + CPUTiming.FetchCycles(0x0206C300U, 4, true);
                // The byte read sits at R5 + 12 + result − 1, because R0 = ~0 = 0xFFFFFFFF and the
                // addition wraps. For example, a result of 5 reads the byte at R5 + 16. The byte
                // is sign-extended, so values of 0x80 and above become negative.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 12;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                {
                    // The byte selects the path. A value equal to 76 reaches 0x0206C30C directly,
                    // and a value equal to 108 reaches it through the second compare. Any other
                    // value goes to 0x0206C3C8, which returns the found object itself.
                    uint _a = ctx.R0;
                    uint _b = 76;
                    uint _r = _a - _b;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C30CU, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C300U, 2, true);
                    {
                        uint _a = ctx.R0;
                        uint _b = 108;
                        uint _r = _a - _b;
                        ctx.Z = _r == 0;
                        ctx.C = _a >= _b;
                        ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3C8U, true);
                        goto body_0206c3c8;
                    }
                }
            body_0206c30c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C300U, 5, true);
                // ~55 is 0xFFFFFFC8, which is −56 as a signed value; this goes to FUN_02026998 in
                // R0. R4 now holds the matched record's object, the source of the copy that
                // follows.
                ctx.R0 = 55;
                ctx.R4 = Loads.Word(ctx.R5);
                {
                    uint _r = ~ctx.R0;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998U, true);
                ctx.R14 = 0x0206C317;
                Recomp.PushActiveCall(0x0206C316U);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C316U))
                {
                    return;
                }
            body_0206c316:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C300U, 3, true);
                {
                    // The result of FUN_02026998 becomes R5, the new object, with flags set as for
                    // an ADDS of zero. The same value stays in R0 as the argument to FUN_02026E04.
                    uint _a = ctx.R0;
                    uint _b = 0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R5 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04U, true);
                ctx.R14 = 0x0206C31D;
                Recomp.PushActiveCall(0x0206C31CU);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C31CU))
                {
                    return;
                }
            body_0206c31c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C300U, 2, true) + CPUTiming.FetchCycles(0x0206C320U, 4, true);
                // The pointer returned by FUN_02026E04 receives 56 at offset 0 and 1 at offset 4;
                // these stores happen before R5 is tested. R6 = 1 also seeds the flag that later
                // marks a negative source count.
                ctx.R1 = 56;
                ctx.R6 = 1;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                // A zero R5 skips initialisation, the array copy and the table call. It continues
                // at 0x0206C392 with R5 still 0, and 0 is what is finally returned.
                ctx.Z = ctx.R5 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C392U, true);
                    goto body_0206c392;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C320U, 3, true);
                {
                    // FUN_020230DC receives the new object in R0 before any of its fields are
                    // filled.
                    uint _a = ctx.R5;
                    uint _b = 0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230DCU, true);
                ctx.R14 = 0x0206C32F;
                Recomp.PushActiveCall(0x0206C32EU);
                Funcs.FUN_020230DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C32EU))
                {
                    return;
                }
            body_0206c32e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C320U, 9, true) + CPUTiming.FetchCycles(0x0206C340U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3F0U);
                // Fixed addresses are stored at offsets 0 and 8 of the new object. The word at
                // offset 0 is read back after the copy loop, and its entry at offset 20 is called,
                // so it serves as the new object's function table.
                ctx.R0 = 0x020FA964;
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3F4U);
                ctx.R0 = 0x020FA984;
                Memory.Write32(ctx.R5 + 8, ctx.R0);
                // Word +44 is copied from the source object, and +52 of the new object is cleared.
                // R7 takes the source's array pointer from +48; that array's first word is a
                // signed entry count.
                ctx.R0 = Loads.Word(ctx.R4 + 44);
                Memory.Write32(ctx.R5 + 44, ctx.R0);
                ctx.R7 = Loads.Word(ctx.R4 + 48);
                ctx.R0 = 0;
                Memory.Write32(ctx.R5 + 52, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R7);
                {
                    // This is a signed compare of the count with zero. N != V means count < 0,
                    // which leaves R6 = 1; otherwise R6 takes R0, which is 0 at this point.
                    uint _a = ctx.R4;
                    uint _b = 0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C348U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 1, true);
                    ctx.R6 = ctx.R0;
                }
            body_0206c348:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 2, true);
                // For a negative count, R4 becomes its absolute value; for example, −3 becomes 3.
                ctx.Z = ctx.R6 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C34EU, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 1, true);
                    ctx.R4 = 0 - ctx.R4;
                }
            body_0206c34e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 4, true);
                // The buffer size is count × 4 + 4 for the leading count word, negated when the
                // source count was negative. For example, count 3 gives 16, and count −3 gives
                // 0xFFFFFFF0, which is −16. The size goes to FUN_02026C94 in R0.
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = ctx.R0 + 4;
                {
                    uint _a = ctx.R6;
                    uint _b = 0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C358U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 1, true);
                    uint _a = 0;
                    uint _b = ctx.R0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
            body_0206c358:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94U, true);
                ctx.R14 = 0x0206C35D;
                Recomp.PushActiveCall(0x0206C35CU);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C35CU))
                {
                    return;
                }
            body_0206c35c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C340U, 2, true) + CPUTiming.FetchCycles(0x0206C360U, 2, true);
                // The returned buffer stores the non-negative count in its first word and becomes
                // the new object's array at +48. R4 then restarts at 0 as the copy index.
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R5 + 48, ctx.R0);
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C380U, true);
                goto body_0206c380;
            body_0206c364:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C360U, 10, true);
                Recomp.NoteBlock(ctx, 0x0206C364U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0206C364U); }
                // Copies entry R4 from the source array to the new one, both past the count word.
                // For example, R4 = 2 moves the word at R7 + 12 to buffer + 12.
                ctx.R0 = ctx.R4 << 2;
                ctx.R2 = ctx.R7 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2 + 4);
                ctx.R1 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R1 + 4, ctx.R2);
                // The entry just copied is reread from the new array. When non-zero, it is treated
                // as an object and its table entry at offset 8 is called with it in R0; zero
                // entries make no call.
                ctx.R1 = Loads.Word(ctx.R5 + 48);
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                {
                    uint _a = ctx.R0;
                    uint _b = 0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C37EU, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C360U, 3, true);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 8);
                    uint _target = ctx.R1;
                    ctx.R14 = 0x0206C37F;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x0206C37F;
                    Recomp.LookupFunc(_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C37EU))
                    {
                        return;
                    }
                }
            body_0206c37e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C360U, 1, true);
                // Advances the copy index before the loop test.
                ctx.R4 = ctx.R4 + 1;
            body_0206c380:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C380U, 4, true);
                // The count is reread from the new array on each pass and compared unsigned, with
                // C set when R4 >= count. The loop runs while R4 < count, so a count of 0 copies
                // nothing.
                ctx.R1 = Loads.Word(ctx.R5 + 48);
                ctx.R0 = Loads.Word(ctx.R1);
                ctx.C = ctx.R4 >= ctx.R0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C364U, true);
                    goto body_0206c364;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C380U, 5, true);
                {
                    // With the array filled, the new object's own table entry at offset 20 is
                    // called with R0 = object and R1 = 1.
                    uint _a = ctx.R5;
                    uint _b = 0;
                    uint _r = _a + _b;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                ctx.R2 = Loads.Word(ctx.R0);
                {
                    uint _r = 1;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.R1 = _r;
                }
                ctx.R2 = Loads.Word(ctx.R2 + 20);
                {
                    uint _target = ctx.R2;
                    ctx.R14 = 0x0206C393;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x0206C393;
                    Recomp.LookupFunc(_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C392U))
                    {
                        return;
                    }
                }
            body_0206c392:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C380U, 4, true);
                // FUN_0202318C receives the address of offset 8 inside R5.
                ctx.R0 = ctx.R5;
                {
                    uint _a = ctx.R0;
                    uint _b = 8;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202318CU, true);
                ctx.R14 = 0x0206C39B;
                Recomp.PushActiveCall(0x0206C39AU);
                Funcs.FUN_0202318C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C39AU))
                {
                    return;
                }
            body_0206c39a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C380U, 3, true) + CPUTiming.FetchCycles(0x0206C3A0U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3F8U);
                // Offset 12 of the new object gets a fixed address. R0 then points at a global
                // structure whose words at +68, +72 and +76 keep the list.
                ctx.R0 = 0x0219E22C;
                Memory.Write32(ctx.R5 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3FCU);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0 + 72);
                // The word at +72 is the current list tail. When it is zero, the list is empty and
                // the insert is handled at 0x0206C3B4.
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3B4U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3A0U, 7, true);
                    // Appends to a non-empty list. The old tail's +20 points forward to the new
                    // object, and the new object's +16 points back to the old tail. The new
                    // object's +20 is cleared, and +72 becomes the new object.
                    Memory.Write32(ctx.R1 + 20, ctx.R5);
                    ctx.R1 = Loads.Word(ctx.R0 + 72);
                    Memory.Write32(ctx.R5 + 16, ctx.R1);
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R5 + 20, ctx.R1);
                    Memory.Write32(ctx.R0 + 72, ctx.R5);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3BEU, true);
                    goto body_0206c3be;
                }
            body_0206c3b4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3A0U, 5, true);
                // In the empty-list case, the new object becomes both +72 and +68, and both of its
                // links at +16 and +20 are cleared.
                Memory.Write32(ctx.R0 + 72, ctx.R5);
                Memory.Write32(ctx.R0 + 68, ctx.R5);
                ctx.R0 = 0;
                Memory.Write32(ctx.R5 + 20, ctx.R0);
                Memory.Write32(ctx.R5 + 16, ctx.R0);
            body_0206c3be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3A0U, 1, true) + CPUTiming.FetchCycles(0x0206C3C0U, 4, true);
                // The counter at +76 of the global structure is incremented after either insert
                // case, and then the new object is returned.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C3FCU);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0 + 76);
                ctx.R1 = ctx.R1 + 1;
                Memory.Write32(ctx.R0 + 76, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3D2U, true);
                goto body_0206c3d2;
            body_0206c3c8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3C0U, 5, true);
                // On the other match path, R5 becomes the matched record's object. Its table entry
                // at offset 8 is called with it in R0, and that object is returned.
                ctx.R5 = Loads.Word(ctx.R5);
                {
                    uint _a = ctx.R5;
                    uint _b = 0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                {
                    uint _target = ctx.R1;
                    ctx.R14 = 0x0206C3D3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x0206C3D3;
                    Recomp.LookupFunc(_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C3D2U))
                    {
                        return;
                    }
                }
            body_0206c3d2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C3C0U, 2, true);
                {
                    // R0 = R5 is the result: the new object, the found object, or 0 when
                    // FUN_02026998 returned 0.
                    uint _a = ctx.R5;
                    uint _b = 0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (~(_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                {
                    // Pops the frame pushed at entry, restoring R3 through R7 from consecutive
                    // words and raising SP by 24.
                    uint _loadBase = ctx.R13;
                    ctx.R3 = Memory.Read32(_loadBase);
                    ctx.R4 = Memory.Read32(_loadBase + 4);
                    ctx.R5 = Memory.Read32(_loadBase + 8);
                    ctx.R6 = Memory.Read32(_loadBase + 12);
                    ctx.R7 = Memory.Read32(_loadBase + 16);
                    uint _lr = Memory.Read32(_loadBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadBase, 6, false);
                    ctx.R13 = _loadBase + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                    uint _retTarget = _lr & ~1u;
                    // When the popped return address differs from the entry one, a target inside
                    // this method resumes at the label for that address. Any other target is
                    // handed off below.
                    if (_retTarget != _c2b_retLR)
                    {
                        switch (_retTarget)
                        {
                            case 0x0206C2DAU: goto body_0206c2da;
                            case 0x0206C2E0U: goto body_0206c2e0;
                            case 0x0206C2ECU: goto body_0206c2ec;
                            case 0x0206C30CU: goto body_0206c30c;
                            case 0x0206C348U: goto body_0206c348;
                            case 0x0206C34EU: goto body_0206c34e;
                            case 0x0206C358U: goto body_0206c358;
                            case 0x0206C364U: goto body_0206c364;
                            case 0x0206C37EU: goto body_0206c37e;
                            case 0x0206C380U: goto body_0206c380;
                            case 0x0206C392U: goto body_0206c392;
                            case 0x0206C3B4U: goto body_0206c3b4;
                            case 0x0206C3BEU: goto body_0206c3be;
                            case 0x0206C3C8U: goto body_0206c3c8;
                            case 0x0206C3D2U: goto body_0206c3d2;
                            case 0x0206C3D6U: goto body_0206c3d6;
                            case 0x0206C3D8U: goto body_0206c3d8;
                            case 0x0206C3E0U: goto body_0206c3e0;
                            case 0x0206C3E6U: goto body_0206c3e6;
                        }
                        // An address from 0x0206C2D2 up to 0x0206C3FF that has no label throws
                        // JumpError. For example, 0x0206C2D4 − 0x0206C2D2 = 2, which is below 302,
                        // so it throws. An address such as 0x02000000 wraps to a large unsigned
                        // value and goes on to IndirectJump.
                        if (_retTarget - 0x0206C2D2U < 302U) throw Recomp.JumpError("FUN_0206C2D0", 0x0206C3D4U, _lr);
                        // R14 is captured before IndirectJump runs and is passed, with the entry
                        // return address, to TailJump.
                        uint _retNext = ctx.R14;
                        Recomp.IndirectJump(ctx, _lr);
                        Recomp.TailJump(ctx, _retNext, _c2b_retLR);
                    }
                    // Returns normally. CPSR bit 5 (0x20) is rewritten from bit 0 of the return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr & 1) << 5), 0xFF);
                }
                return;
            body_0206c3d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3C0U, 1, true);
                // Consecutive records are 76 bytes apart.
                ctx.R5 = ctx.R5 + 76;
            body_0206c3d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3C0U, 3, true);
                // A record whose word at +4 is zero ends the table. R4 then moves on to the next
                // table pointer.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C2E0U, true);
                    goto body_0206c2e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3C0U, 1, true);
                ctx.R4 = ctx.R4 + 1;
            body_0206c3e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3E0U, 2, true);
                {
                    // This is a signed compare of R4 with 3. N == V means R4 >= 3, so all three
                    // tables have been searched without a match.
                    uint _a = ctx.R4;
                    uint _b = 3;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.C = _a >= _b;
                    ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C3E6U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C3E0U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C2DAU, true);
                    goto body_0206c2da;
                }
            body_0206c3e6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C3E0U, 2, true);
                {
                    // No record in any of the three tables matched the key, so the result is 0,
                    // with N and Z set as for MOVS.
                    uint _r = 0;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.R0 = _r;
                }
                {
                    // This exit pops the frame and dispatches the return exactly like the exit
                    // above. The only difference is that JumpError reports 0x0206C3E8 here.
                    uint _loadBase = ctx.R13;
                    ctx.R3 = Memory.Read32(_loadBase);
                    ctx.R4 = Memory.Read32(_loadBase + 4);
                    ctx.R5 = Memory.Read32(_loadBase + 8);
                    ctx.R6 = Memory.Read32(_loadBase + 12);
                    ctx.R7 = Memory.Read32(_loadBase + 16);
                    uint _lr = Memory.Read32(_loadBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadBase, 6, false);
                    ctx.R13 = _loadBase + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                    uint _retTarget = _lr & ~1u;
                    if (_retTarget != _c2b_retLR)
                    {
                        switch (_retTarget)
                        {
                            case 0x0206C2DAU: goto body_0206c2da;
                            case 0x0206C2E0U: goto body_0206c2e0;
                            case 0x0206C2ECU: goto body_0206c2ec;
                            case 0x0206C30CU: goto body_0206c30c;
                            case 0x0206C348U: goto body_0206c348;
                            case 0x0206C34EU: goto body_0206c34e;
                            case 0x0206C358U: goto body_0206c358;
                            case 0x0206C364U: goto body_0206c364;
                            case 0x0206C37EU: goto body_0206c37e;
                            case 0x0206C380U: goto body_0206c380;
                            case 0x0206C392U: goto body_0206c392;
                            case 0x0206C3B4U: goto body_0206c3b4;
                            case 0x0206C3BEU: goto body_0206c3be;
                            case 0x0206C3C8U: goto body_0206c3c8;
                            case 0x0206C3D2U: goto body_0206c3d2;
                            case 0x0206C3D6U: goto body_0206c3d6;
                            case 0x0206C3D8U: goto body_0206c3d8;
                            case 0x0206C3E0U: goto body_0206c3e0;
                            case 0x0206C3E6U: goto body_0206c3e6;
                        }
                        if (_retTarget - 0x0206C2D2U < 302U) throw Recomp.JumpError("FUN_0206C2D0", 0x0206C3E8U, _lr);
                        uint _retNext = ctx.R14;
                        Recomp.IndirectJump(ctx, _lr);
                        Recomp.TailJump(ctx, _retNext, _c2b_retLR);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr & 1) << 5), 0xFF);
                }
            }
        }
    }
}
