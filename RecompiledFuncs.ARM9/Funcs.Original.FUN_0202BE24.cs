/*
 * Replaces the object pointer stored at offset 68 of the structure in R0 with the object in R1.
 * When bit 2 of the flag word at offset 100 is set, it also refreshes the buffers kept for that
 * object. The new object's vtable entry at +8 is called before the old object's entry at +12. A
 * null R1 only calls the old entry and clears the slot. Sizes read from the record at new+184 are
 * compared with the limits at +104 and +108 to decide whether the buffers at +72 and +80 are
 * replaced, and then the region at +88 is rebuilt. Every path leaves through one of two epilogues,
 * each of which pops R3–R7 and the return address and dispatches on it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202BE24(RecompContext ctx)
        {
            // _return_addr is the caller's LR with the Thumb bit cleared; both epilogues compare
            // the popped return address against it to tell a normal return from a redirected one.
            Recomp.NoteEntry(0x0202BE24);
            var _return_addr = ctx.R14 & ~1u;
            // On resume after an unwind, each saved address maps to the label that starts there.
            // Most of these are the instruction after a call, and L0 and L1 are branch targets.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202BE36)) goto L0;
                if (Recomp.TakePendingResume(0x0202BE3C)) goto L1;
                if (Recomp.TakePendingResume(0x0202BE4A)) goto L2;
                if (Recomp.TakePendingResume(0x0202BE56)) goto L3;
                if (Recomp.TakePendingResume(0x0202BE6C)) goto L4;
                if (Recomp.TakePendingResume(0x0202BE7A)) goto L5;
                if (Recomp.TakePendingResume(0x0202BE82)) goto L6;
                if (Recomp.TakePendingResume(0x0202BE86)) goto L7;
                if (Recomp.TakePendingResume(0x0202BE94)) goto L8;
                if (Recomp.TakePendingResume(0x0202BEA2)) goto L9;
                if (Recomp.TakePendingResume(0x0202BEAA)) goto L10;
                if (Recomp.TakePendingResume(0x0202BEAE)) goto L11;
                if (Recomp.TakePendingResume(0x0202BEBC)) goto L12;
                if (Recomp.TakePendingResume(0x0202BEC6)) goto L13;
                if (Recomp.TakePendingResume(0x0202BECE)) goto L14;
                if (Recomp.TakePendingResume(0x0202BEDC)) goto L15;
                if (Recomp.TakePendingResume(0x0202BEE6)) goto L16;
                if (Recomp.TakePendingResume(0x0202BF70)) goto L17;
                if (Recomp.TakePendingResume(0x0202BF72)) goto L18;
                if (Recomp.TakePendingResume(0x0202BF7C)) goto L19;
                if (Recomp.TakePendingResume(0x0202BF82)) goto L20;
                if (Recomp.TakePendingResume(0x0202BF8C)) goto L21;
                if (Recomp.TakePendingResume(0x0202BF90)) goto L22;
            }
            // Cycles is charged for the fetched block first, so HandleEvents sees the cost of this
            // block once Cycles reaches NextEvent.
            Cycles += CPUTiming.FetchCycles(0x0202be20, 6, true);
            Recomp.NoteBlock(ctx, 0x0202be24);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0202be24);
            // This is the emulated push: R3–R7 and LR are stored upward from SP-24, then SP drops
            // by 24. Both epilogues read back at the same offsets, so this layout and the pops
            // must stay in step.
            uint saveSP =         ctx.R13;
            uint saveAddr =       ctx.R13 - 24;
            Write32(saveAddr +  0, ctx.R3);
            Write32(saveAddr +  4, ctx.R4);
            Write32(saveAddr +  8, ctx.R5);
            Write32(saveAddr + 12, ctx.R6);
            Write32(saveAddr + 16, ctx.R7);
            Write32(saveAddr + 20, ctx.R14);
            Cycles -=             CPUTiming.SequentialSaving(saveAddr, 6, true);
            ctx.R13 = saveSP - 24;
            // R5 keeps the structure and R7 keeps the new object for the whole function. R0 takes
            // the current object from +68 and is still that value at L0 and L20.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 68);
            ctx.R7 = ctx.R1;
            // Early exit: when the new object equals the current one and R2 is 0, the function
            // goes straight to the epilogue. For example, R1 == [R0+68] with R2 = 0 returns having
            // written only the stack.
            uint _c0 = ctx.R7 - ctx.R0;
            ctx.Z = _c0 == 0;
            if (!ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BE36, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BE20, 2, true);
            uint _a1 = ctx.R2;
            uint _b1 = 0u;
            uint _c1 = _a1 - _b1;
            ctx.N = ((int)_c1 < 0);
            ctx.Z = _c1 == 0;
            ctx.C = (_a1 >= _b1);
            ctx.V = ((_a1 ^ _b1) & (_a1 ^ _c1)) >> 31 != 0;
            if (!ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BE36, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BE20, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0202BF90, true);
            goto L22;
            }
            }
// A nonzero R2 reaches this point even when the new object equals the current one. A null new
// object branches to L20, which handles the old object and zeroes +68.
L0:
            Cycles += CPUTiming.FetchCycles(0x0202BE20, 2, true);
            uint _a2 = ctx.R7;
            ctx.Z = _a2 == 0;
            if (!ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BE3C, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BE20, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0202BF82, true);
            goto L20;
            }
// R4 = new+184 is the base of the record that later steps read, and R6 = 0 records that no buffer
// has been replaced yet. Both survive the indirect call because ARM callees preserve R4–R7.
L1:
            Cycles += CPUTiming.FetchCycles(0x0202BE20, 2, true) + CPUTiming.FetchCycles(0x0202BE40, 5, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R7;
            // The call target is the word at offset 8 of the vtable that the new object's first
            // word points to, with R0 = the new object.
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            uint _a3 = ctx.R4;
            uint _b3 = 184u;
            uint _c3 = _a3 + _b3;
            ctx.C = _c3 < _a3;
            ctx.V = ((_a3 ^ _c3) & (_b3 ^ _c3)) >> 31 != 0;
            ctx.R4 = _c3;
            uint _v3 = 0u;
            ctx.N = ((int)_v3 < 0);
            ctx.Z = _v3 == 0;
            ctx.R6 = _v3;
            uint _t3 = ctx.R1;
            // The odd LR value marks a Thumb-state return to 0x0202BE4A.
            ctx.R14 = 0x0202BE4B;
            Cycles += CPUTiming.JumpCycles(_t3, (_t3 & 1u) != 0);
            ctx.R14 = 0x0202BE4B;
            Recomp.LookupFunc(_t3)(ctx);
            // If the callee left an unwind in progress, execution carries on here only when
            // TryResumeAt accepts this address; otherwise the function returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE4A))
                return;
L2:
            Cycles += CPUTiming.FetchCycles(0x0202BE40, 3, true);
            // The old object is reloaded from +68 because the call clobbered R0. If the same
            // object was passed again, it gets its +8 call followed by its +12 call.
            ctx.R0 = Loads.Word(ctx.R5 + 68);
            uint _a4 = ctx.R0;
            uint _b4 = 0u;
            uint _c4 = _a4 - _b4;
            ctx.N = ((int)_c4 < 0);
            ctx.Z = _c4 == 0;
            ctx.C = (_a4 >= _b4);
            ctx.V = ((_a4 ^ _b4) & (_a4 ^ _c4)) >> 31 != 0;
            if (ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BE56, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BE40, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint _t4 = ctx.R1;
            ctx.R14 = 0x0202BE57;
            Cycles += CPUTiming.JumpCycles(_t4, (_t4 & 1u) != 0);
            ctx.R14 = 0x0202BE57;
            Recomp.LookupFunc(_t4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE56))
                return;
            }
L3:
            Cycles += CPUTiming.FetchCycles(0x0202BE40, 5, true) + CPUTiming.FetchCycles(0x0202BE60, 5, true);
            // The flags at +100 get bit 3 set and bit 4 cleared before they are stored, so 0x14
            // becomes 0x0C. The new object is stored at +68 in the same step.
            ctx.R1 = Loads.Word(ctx.R5 + 100);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = 16u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R1 << 29;
            Write32(ctx.R5 + 68, ctx.R7);
            Write32(ctx.R5 + 100, ctx.R1);
            // Bit 2 of the updated flags is moved to R0 through the shift by 29 and then by 31.
            // When it is clear, as with 0x08, the function returns and leaves all buffers
            // untouched.
            uint _c5 = ctx.R0 >> 31;
            ctx.N = ((int)_c5 < 0);
            ctx.Z = _c5 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = _c5;
            if (!ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BE6C, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BE60, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0202BF90, true);
            goto L22;
            }
L4:
            Cycles += CPUTiming.FetchCycles(0x0202BE60, 4, true);
            // The unsigned comparison of [new+188] with the limit at +104 skips the replacement
            // unless the value is strictly greater. 0x200 against 0x200 skips it, while 0x201
            // replaces the buffer.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Word(ctx.R5 + 104);
            uint _a6 = ctx.R1;
            uint _b6 = ctx.R0;
            uint _c6 = _a6 - _b6;
            ctx.N = ((int)_c6 < 0);
            ctx.Z = _c6 == 0;
            ctx.C = (_a6 >= _b6);
            ctx.V = ((_a6 ^ _b6) & (_a6 ^ _c6)) >> 31 != 0;
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0202BE86, true);
                goto L7;
            }
            Cycles += CPUTiming.FetchCycles(0x0202BE60, 3, true);
            // The buffer at +72 is handed to FUN_02023664 before it is overwritten.
            ctx.R0 = Loads.Word(ctx.R5 + 72);
            Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202BE7B;
            Recomp.PushActiveCall(0x0202BE7A);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE7A))
                return;
L5:
            Cycles += CPUTiming.FetchCycles(0x0202BE60, 3, true) + CPUTiming.FetchCycles(0x0202BE80, 1, true);
            // R0 = R4 (an add of zero that also sets flags) and R1 = 2 are passed to FUN_0202A110.
            // Its result becomes the new +72 buffer, and R6 = 1 records the replacement.
            uint _a7 = ctx.R4;
            uint _b7 = 0u;
            uint _c7 = _a7 + _b7;
            ctx.C = (_c7 < _a7);
            ctx.V = ((_a7 ^ _c7) & (_b7 ^ _c7)) >> 31 != 0;
            ctx.R0 = _c7;
            uint _v7 = 2u;
            ctx.N = ((int)_v7 < 0);
            ctx.Z = _v7 == 0;
            ctx.R1 = _v7;
            Cycles += CPUTiming.JumpCycles(0x0202A110, true);
            ctx.R14 = 0x0202BE83;
            Recomp.PushActiveCall(0x0202BE82);
            Funcs.FUN_0202A110(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE82))
                return;
L6:
            Cycles += CPUTiming.FetchCycles(0x0202BE80, 2, true);
            Write32(ctx.R5 + 72, ctx.R0);
            ctx.R6 = 1u;
L7:
            Cycles += CPUTiming.FetchCycles(0x0202BE80, 4, true);
            // The same strictly-greater test is applied to [new+196] against the limit at +108 to
            // decide whether the buffer at +80 is replaced.
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.R0 = Loads.Word(ctx.R5 + 108);
            uint _a8 = ctx.R1;
            uint _b8 = ctx.R0;
            uint _c8 = _a8 - _b8;
            ctx.N = ((int)_c8 < 0);
            ctx.Z = _c8 == 0;
            ctx.C = (_a8 >= _b8);
            ctx.V = ((_a8 ^ _b8) & (_a8 ^ _c8)) >> 31 != 0;
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0202BEAE, true);
                goto L11;
            }
            Cycles += CPUTiming.FetchCycles(0x0202BE80, 3, true);
            // The buffer at +80 is handed to FUN_0202364C before it is overwritten.
            ctx.R0 = Loads.Word(ctx.R5 + 80);
            Cycles += CPUTiming.JumpCycles(0x0202364C, true);
            ctx.R14 = 0x0202BE95;
            Recomp.PushActiveCall(0x0202BE94);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BE94))
                return;
L8:
            Cycles += CPUTiming.FetchCycles(0x0202BE80, 6, true);
            // R1 becomes 1 when the low three bits of the word at new+184 equal 2, and 0
            // otherwise. For example, 0x0A gives 2, so R1 = 1.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            uint _a9 = ctx.R0;
            uint _b9 = 2u;
            uint _c9 = _a9 - _b9;
            ctx.Z = _c9 == 0;
            ctx.C = (_a9 >= _b9);
            ctx.V = ((_a9 ^ _b9) & (_a9 ^ _c9)) >> 31 != 0;
            if (ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BEA2, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 1, true);
            ctx.R1 = 0u;
            }
L9:
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 4, true);
            // FUN_0202A134 receives R0 = [new+196], R1 = the flag above and R2 = 2. Its result is
            // stored at +80.
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            uint _v10 = 2u;
            ctx.N = ((int)_v10 < 0);
            ctx.Z = _v10 == 0;
            ctx.R2 = _v10;
            Cycles += CPUTiming.JumpCycles(0x0202A134, true);
            ctx.R14 = 0x0202BEAB;
            Recomp.PushActiveCall(0x0202BEAA);
            Funcs.FUN_0202A134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BEAA))
                return;
L10:
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 2, true);
            Write32(ctx.R5 + 80, ctx.R0);
            ctx.R6 = 1u;
L11:
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 2, true);
            // The region at +88 is rebuilt only when at least one of the two buffers was replaced,
            // which is what R6 records.
            uint _a11 = ctx.R6;
            ctx.Z = _a11 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0202BECE, true);
                goto L14;
            }
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 3, true);
            // A non-null region already at +88 is passed to FUN_02026CE8 before a new one is
            // requested.
            ctx.R0 = Loads.Word(ctx.R5 + 88);
            uint _a12 = ctx.R0;
            uint _b12 = 0u;
            uint _c12 = _a12 - _b12;
            ctx.N = ((int)_c12 < 0);
            ctx.Z = _c12 == 0;
            ctx.C = (_a12 >= _b12);
            ctx.V = ((_a12 ^ _b12) & (_a12 ^ _c12)) >> 31 != 0;
            if (ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BEBC, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202BEBD;
            Recomp.PushActiveCall(0x0202BEBC);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BEBC))
                return;
            }
L12:
            Cycles += CPUTiming.FetchCycles(0x0202BEA0, 2, true) + CPUTiming.FetchCycles(0x0202BEC0, 3, true);
            // The requested size is [new+188] + [new+196], so 0x100 + 0x40 requests 0x140.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            uint _a13 = ctx.R1;
            uint _b13 = ctx.R0;
            uint _c13 = _a13 + _b13;
            ctx.N = ((int)_c13 < 0);
            ctx.Z = _c13 == 0;
            ctx.C = (_c13 < _a13);
            ctx.V = ((_a13 ^ _c13) & (_b13 ^ _c13)) >> 31 != 0;
            ctx.R0 = _c13;
            Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0202BEC7;
            Recomp.PushActiveCall(0x0202BEC6);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BEC6))
                return;
L13:
            Cycles += CPUTiming.FetchCycles(0x0202BEC0, 4, true);
            // +92 is set to the returned base plus [new+188]. With base 0x02100000 and 0x100, +92
            // becomes 0x02100100.
            Write32(ctx.R5 + 88, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(ctx.R5 + 92, ctx.R0);
L14:
            Cycles += CPUTiming.FetchCycles(0x0202BEC0, 6, true);
            // R3 becomes bit 5 of the flags at +100, which the shift by 26 and then by 31
            // isolates. The test on R0-1 then picks 1 or 0.
            ctx.R0 = Loads.Word(ctx.R5 + 100);
            ctx.R3 = 1u;
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            uint _c14 = ctx.R0 - 1;
            ctx.Z = _c14 == 0;
            if (ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BEDC, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BEC0, 1, true);
            ctx.R3 = 0u;
            }
L15:
            Cycles += CPUTiming.FetchCycles(0x0202BEC0, 2, true) + CPUTiming.FetchCycles(0x0202BEE0, 3, true);
            // FUN_0202B0BC is called with R0 = structure+4, R1 = new+184, R2 = [+116] and R3 = the
            // bit-5 value.
            ctx.R2 = Loads.Word(ctx.R5 + 116);
            ctx.R0 = ctx.R5 + 4u;
            uint _a15 = ctx.R4;
            uint _b15 = 0u;
            uint _c15 = _a15 + _b15;
            ctx.N = ((int)_c15 < 0);
            ctx.Z = _c15 == 0;
            ctx.C = (_c15 < _a15);
            ctx.V = ((_a15 ^ _c15) & (_b15 ^ _c15)) >> 31 != 0;
            ctx.R1 = _c15;
            Cycles += CPUTiming.JumpCycles(0x0202B0BC, true);
            ctx.R14 = 0x0202BEE7;
            Recomp.PushActiveCall(0x0202BEE6);
            Funcs.FUN_0202B0BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BEE6))
                return;
L16:
            Cycles += CPUTiming.FetchCycles(0x0202BEE0, 13, true) + CPUTiming.FetchCycles(0x0202BF00, 16, true) + CPUTiming.FetchCycles(0x0202BF20, 16, true) + CPUTiming.FetchCycles(0x0202BF40, 16, true) + CPUTiming.FetchCycles(0x0202BF60, 6, true);
            // R6 is reused as a zero source: it clears the halfword at +16 here and the word at
            // +84 later.
            ctx.R6 = 0u;
            // Four fields of the word at new+184 are copied to the same bit positions of the
            // halfword at [+72]+6: bits 0–2 (mask 7), bits 3–5 (mask 56), bits 6–8 (mask 0x1C0)
            // and bit 9. For example, a source value of 0x2A5 sets the low ten bits to 0x2A5 and
            // keeps bits 10–15.
            ctx.R1 = Loads.Word(ctx.R5 + 72);
            Write16(ctx.R5 + 16, (ushort)ctx.R6);
            ctx.R0 = Loads.Halfword(ctx.R1 + 6);
            ctx.R2 = 7u;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R2 = ctx.R2 << 29;
            ctx.R2 = ctx.R2 >> 29;
            // The shifts by 16 and back only truncate to a halfword, so they leave the small field
            // value unchanged.
            ctx.R2 = ctx.R2 << 16;
            ctx.R3 = ctx.R2 >> 16;
            ctx.R2 = 7u;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R1 + 6, (ushort)ctx.R0);
            // The pointer at +72 is reloaded before each field update, so each update is a
            // separate read-modify-write of the same halfword.
            ctx.R1 = Loads.Word(ctx.R5 + 72);
            ctx.R2 = 56u;
            ctx.R0 = Loads.Halfword(ctx.R1 + 6);
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R2 = ctx.R2 << 26;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 29;
            ctx.R2 = ctx.R2 >> 26;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R1 + 6, (ushort)ctx.R0);
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R2 = Loads.Word(ctx.R5 + 72);
            ctx.R3 = ctx.R3 << 23;
            ctx.R3 = ctx.R3 >> 29;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 << 29;
            ctx.R1 = Loads.Halfword(ctx.R2 + 6);
            // The mask 0xFFFFFE3F, read from the literal word after the function, clears bits 6–8.
            Cycles += CPUTiming.ReadWordCycles(0x0202BF94);
            ctx.R0 = 0xFFFFFE3Fu;
            ctx.R3 = ctx.R3 >> 23;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 | ctx.R3;
            Write16(ctx.R2 + 6, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R0;
            ctx.R3 = Loads.Halfword(ctx.R2 + 6);
            // Subtracting 64 from 0xFFFFFE3F gives 0xFFFFFDFF, which clears only bit 9 before bit
            // 9 of the source word is OR'd in.
            ctx.R1 = ctx.R1 - 64u;
            ctx.R1 = ctx.R1 & ctx.R3;
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R3 = ctx.R3 << 22;
            ctx.R3 = ctx.R3 >> 31;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 << 31;
            ctx.R3 = ctx.R3 >> 22;
            ctx.R1 = ctx.R1 | ctx.R3;
            Write16(ctx.R2 + 6, (ushort)ctx.R1);
            // The halfword at new+202 is stored zero-extended as a full word at +124.
            ctx.R1 = Loads.Halfword(ctx.R4 + 18);
            ctx.R2 = Loads.Word(ctx.R5 + 100);
            Write32(ctx.R5 + 124, ctx.R1);
            // The two masks clear bits 7–9 of the flags at +100. 0xFFFFFDFF clears bit 9, and
            // 0xFFFFFE7F (0xFFFFFE3F + 64) clears bits 7 and 8, so 0x3AC becomes 0x02C.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 64u;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R0 = ctx.R0 + 64u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Write32(ctx.R5 + 100, ctx.R0);
            // A non-null pointer at +84 is passed to FUN_0202364C and then zeroed, so a null
            // pointer is never passed.
            ctx.R0 = Loads.Word(ctx.R5 + 84);
            uint _a16 = ctx.R0;
            uint _b16 = 0u;
            uint _c16 = _a16 - _b16;
            ctx.N = ((int)_c16 < 0);
            ctx.Z = _c16 == 0;
            ctx.C = (_a16 >= _b16);
            ctx.V = ((_a16 ^ _b16) & (_a16 ^ _c16)) >> 31 != 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0202BF72, true);
                goto L18;
            }
            Cycles += CPUTiming.FetchCycles(0x0202BF60, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0202364C, true);
            ctx.R14 = 0x0202BF71;
            Recomp.PushActiveCall(0x0202BF70);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BF70))
                return;
L17:
            Cycles += CPUTiming.FetchCycles(0x0202BF60, 1, true);
            Write32(ctx.R5 + 84, ctx.R6);
L18:
            Cycles += CPUTiming.FetchCycles(0x0202BF60, 3, true);
            // A non-null pointer at +76 is passed to FUN_02023664 and zeroed on the path through
            // L19, which has its own copy of the epilogue.
            ctx.R0 = Loads.Word(ctx.R5 + 76);
            uint _a18 = ctx.R0;
            uint _b18 = 0u;
            uint _c18 = _a18 - _b18;
            ctx.N = ((int)_c18 < 0);
            ctx.Z = _c18 == 0;
            ctx.C = (_a18 >= _b18);
            ctx.V = ((_a18 ^ _b18) & (_a18 ^ _c18)) >> 31 != 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0202BF90, true);
                goto L22;
            }
            Cycles += CPUTiming.FetchCycles(0x0202BF60, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202BF7D;
            Recomp.PushActiveCall(0x0202BF7C);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BF7C))
                return;
L19:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202BF60, 2, true) + CPUTiming.FetchCycles(0x0202BF80, 1, true);
            uint _v19 = 0u;
            ctx.N = ((int)_v19 < 0);
            ctx.Z = _v19 == 0;
            ctx.R0 = _v19;
            Write32(ctx.R5 + 76, ctx.R0);
            // This pop mirrors the push: it restores R3–R7 and raises SP by 24.
            uint _rp0 = ctx.R13;
            ctx.R3 = Read32(_rp0 +  0);
            ctx.R4 = Read32(_rp0 +  4);
            ctx.R5 = Read32(_rp0 +  8);
            ctx.R6 = Read32(_rp0 + 12);
            ctx.R7 = Read32(_rp0 + 16);
            uint _retVal0 = Read32(_rp0 + 20);
            Cycles -=             CPUTiming.SequentialSaving(_rp0, 6, false);
            ctx.R13 = _rp0 + 24;
            Cycles += CPUTiming.JumpCycles(_retVal0, (_retVal0 & 1u) != 0);
            // A popped address that differs from the caller's LR means the saved slot was
            // rewritten. It is dispatched to the matching label when it is one of the listed
            // targets.
            if ((_retVal0 & ~1u) != _return_addr)
            {
                switch (_retVal0 & ~1u)
                {
                    case 0x0202BE36: goto L0;
                    case 0x0202BE3C: goto L1;
                    case 0x0202BE4A: goto L2;
                    case 0x0202BE56: goto L3;
                    case 0x0202BE6C: goto L4;
                    case 0x0202BE86: goto L7;
                    case 0x0202BEA2: goto L9;
                    case 0x0202BEAE: goto L11;
                    case 0x0202BEBC: goto L12;
                    case 0x0202BECE: goto L14;
                    case 0x0202BEDC: goto L15;
                    case 0x0202BF72: goto L18;
                    case 0x0202BF82: goto L20;
                    case 0x0202BF8C: goto L21;
                    case 0x0202BF90: goto L22;
                }
                // The function spans 0x0202BE26 up to 0x0202BF98 (0x0202BE26 + 0x172). The
                // unsigned subtraction makes lower addresses wrap past the limit. An address
                // inside that span that is not a listed label throws; an address outside it is run
                // through IndirectJump and then TailJump with the R14 saved beforehand.
                if ((_retVal0 & ~1u) - 0x0202BE26u < 0x172u) throw Recomp.JumpError("FUN_0202BE24", 0x0202BF80u, _retVal0);
                uint _rtaddr0 = ctx.R14;
                Recomp.IndirectJump(ctx, _retVal0);
                Recomp.TailJump(ctx, _rtaddr0, _return_addr);
            }
            // The T bit (0x20) is made to follow bit 0 of the popped return address, and only the
            // low control byte is written.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) |
                (((_retVal0 & 0x1u) != 0) ? 0x20u : 0u), 0xff);
            return;
// Reached only from L0 with R0 = the old object. A non-null old object gets its vtable +12 call
// before +68 is zeroed.
L20:
            Cycles += CPUTiming.FetchCycles(0x0202BF80, 2, true);
            uint _a20 = ctx.R0;
            uint _b20 = 0u;
            uint _c20 = _a20 - _b20;
            ctx.N = ((int)_c20 < 0);
            ctx.Z = _c20 == 0;
            ctx.C = (_a20 >= _b20);
            ctx.V = ((_a20 ^ _b20) & (_a20 ^ _c20)) >> 31 != 0;
            if (ctx.Z)
                Cycles += CPUTiming.JumpCycles(0x0202BF8C, true);
            else {
            Cycles += CPUTiming.FetchCycles(0x0202BF80, 3, true);
            // The call target is the word at offset 12 of the vtable that the old object's first
            // word points to.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint _t20 = ctx.R1;
            ctx.R14 = 0x0202BF8D;
            Cycles += CPUTiming.JumpCycles(_t20, (_t20 & 1u) != 0);
            ctx.R14 = 0x0202BF8D;
            Recomp.LookupFunc(_t20)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BF8C))
                return;
            }
L21:
            Cycles += CPUTiming.FetchCycles(0x0202BF80, 2, true);
            uint _v21 = 0u;
            ctx.N = ((int)_v21 < 0);
            ctx.Z = _v21 == 0;
            ctx.R0 = _v21;
            // Zeroing +68 after the call leaves the slot empty when the new object is null.
            Write32(ctx.R5 + 68, ctx.R0);
L22:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202BF80, 1, true);
            uint _rp = ctx.R13;
            ctx.R3 = Read32(_rp +  0);
            ctx.R4 = Read32(_rp +  4);
            ctx.R5 = Read32(_rp +  8);
            ctx.R6 = Read32(_rp + 12);
            ctx.R7 = Read32(_rp + 16);
            uint _retVal = Read32(_rp + 20);
            Cycles -=             CPUTiming.SequentialSaving(_rp, 6, false);
            ctx.R13 = _rp + 24;
            Cycles += CPUTiming.JumpCycles(_retVal, (_retVal & 1u) != 0);
            // The same redirect handling as the first epilogue applies, and the JumpError reports
            // 0x0202BF90 as the site.
            if ((_retVal & ~1u) != _return_addr)
            {
                switch (_retVal & ~1u)
                {
                    case 0x0202BE36: goto L0;
                    case 0x0202BE3C: goto L1;
                    case 0x0202BE4A: goto L2;
                    case 0x0202BE56: goto L3;
                    case 0x0202BE6C: goto L4;
                    case 0x0202BE86: goto L7;
                    case 0x0202BEA2: goto L9;
                    case 0x0202BEAE: goto L11;
                    case 0x0202BEBC: goto L12;
                    case 0x0202BECE: goto L14;
                    case 0x0202BEDC: goto L15;
                    case 0x0202BF72: goto L18;
                    case 0x0202BF82: goto L20;
                    case 0x0202BF8C: goto L21;
                    case 0x0202BF90: goto L22;
                }
                // An address inside the function span that matches no label cannot be resumed, so
                // it throws instead of jumping.
                if ((_retVal & ~1u) - 0x0202BE26u < 0x172u) throw Recomp.JumpError("FUN_0202BE24", 0x0202BF90u, _retVal);
                uint _rtaddr = ctx.R14;
                Recomp.IndirectJump(ctx, _retVal);
                Recomp.TailJump(ctx, _rtaddr, _return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) |
                (((_retVal & 0x1u) != 0) ? 0x20u : 0u), 0xff);
        }
    }
}
