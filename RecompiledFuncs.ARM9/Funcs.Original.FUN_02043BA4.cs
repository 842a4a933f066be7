/*
 * Runs the Thumb routine FUN_02043BA4 against the register file in ctx and guest memory, charging
 * CPU cycles to Scheduler as it goes. It first builds six 48-byte entries in a block returned by
 * FUN_0206BF14 and a six-word slot array on its stack: slots below a signed count from a two-byte
 * record are filled, and the others get -1. It then polls a halfword at a fixed address until bit
 * 0 or bit 1 is set. While it waits, a new value from FUN_0203E3C8 rebuilds the slots. It returns
 * in R0 the slot word picked by a stored index, or -1 when bit 1 is set at exit, and every call to
 * another Funcs method has a label that an unwind can resume at.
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
            /// Inputs are ctx.R0, R1 and R2, and the result is left in ctx.R0. The frame is 20
            /// bytes of saved R4-R7 and LR, then 140 bytes of locals. Of these, sp+100..123 is the
            /// six-word slot array and sp+124 is an address passed to two calls in turn. The other
            /// words between sp+0 and sp+44 hold saved arguments, table pointers and derived
            /// values.
            /// </summary>
            public static void FUN_02043BA4(RecompContext ctx)
            {
                NoteEntry(0x02043BA4u);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped target against it to tell a plain return from a jump elsewhere.
                var _ret = ctx.R14 & ~1u;
                // A pending resume skips the prologue and all earlier steps and enters at the
                // label after the matching call or loop head, so the frame already addressed by
                // ctx.R13 is used as it stands.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02043BC0u))
                        goto resume_0x02043BC0;
                    if (TakePendingResume(0x02043BE8u))
                        goto resume_0x02043BE8;
                    if (TakePendingResume(0x02043BF4u))
                        goto resume_0x02043BF4;
                    if (TakePendingResume(0x02043C30u))
                        goto loop_0x02043C30;
                    if (TakePendingResume(0x02043C4Cu))
                        goto resume_0x02043C4C;
                    if (TakePendingResume(0x02043C70u))
                        goto resume_0x02043C70;
                    if (TakePendingResume(0x02043C7Eu))
                        goto resume_0x02043C7E;
                    if (TakePendingResume(0x02043C86u))
                        goto resume_0x02043C86;
                    if (TakePendingResume(0x02043CAEu))
                        goto resume_0x02043CAE;
                    if (TakePendingResume(0x02043CBEu))
                        goto resume_0x02043CBE;
                    if (TakePendingResume(0x02043CCEu))
                        goto resume_0x02043CCE;
                    if (TakePendingResume(0x02043CDAu))
                        goto resume_0x02043CDA;
                    if (TakePendingResume(0x02043D00u))
                        goto resume_0x02043D00;
                    if (TakePendingResume(0x02043D0Eu))
                        goto resume_0x02043D0E;
                    if (TakePendingResume(0x02043D12u))
                        goto resume_0x02043D12;
                    if (TakePendingResume(0x02043D30u))
                        goto resume_0x02043D30;
                    if (TakePendingResume(0x02043D38u))
                        goto resume_0x02043D38;
                    if (TakePendingResume(0x02043D3Au))
                        goto resume_0x02043D3A;
                    if (TakePendingResume(0x02043D42u))
                        goto resume_0x02043D42;
                    if (TakePendingResume(0x02043D46u))
                        goto resume_0x02043D46;
                    if (TakePendingResume(0x02043D5Au))
                        goto resume_0x02043D5A;
                    if (TakePendingResume(0x02043D76u))
                        goto loop_0x02043D76;
                    if (TakePendingResume(0x02043D9Au))
                        goto resume_0x02043D9A;
                    if (TakePendingResume(0x02043DBCu))
                        goto resume_0x02043DBC;
                    if (TakePendingResume(0x02043DCAu))
                        goto resume_0x02043DCA;
                    if (TakePendingResume(0x02043DD4u))
                        goto resume_0x02043DD4;
                    if (TakePendingResume(0x02043DEEu))
                        goto resume_0x02043DEE;
                    if (TakePendingResume(0x02043DF2u))
                        goto resume_0x02043DF2;
                    if (TakePendingResume(0x02043DF4u))
                        goto resume_0x02043DF4;
                    if (TakePendingResume(0x02043E0Eu))
                        goto resume_0x02043E0E;
                    if (TakePendingResume(0x02043E12u))
                        goto resume_0x02043E12;
                    if (TakePendingResume(0x02043E1Au))
                        goto resume_0x02043E1A;
                }
                // Charges the entry block's fetch cost. Events due by the cycle count are handled
                // before any work, and the same check is repeated at each loop head so that long
                // polling still lets events run.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043BA0u, 14, true);
                NoteBlock(ctx, 0x02043BA4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02043BA4u);
                // Pushes R4-R7 and LR below sp as five words (20 bytes), then reserves 140 bytes
                // of locals; the epilogue releases both in reverse order.
                var sp = ctx.R13;
                var ea = sp - 20u;
                Memory.Write32(ea, ctx.R4);
                Memory.Write32(ea + 4u, ctx.R5);
                Memory.Write32(ea + 8u, ctx.R6);
                Memory.Write32(ea + 12u, ctx.R7);
                Memory.Write32(ea + 16u, ctx.R14);
                // The five pushed words are contiguous, so the cycle count is reduced by the
                // sequential-access saving for that burst.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 5, true);
                ctx.R13 = sp - 20u;
                ctx.R13 = ctx.R13 - 140u;
                // The caller's R0 and R2 are kept at sp+4 and sp+8. sp+4 later indexes a table of
                // two-byte records. sp+8 is tested as a flag after each FUN_0206BF90 call and
                // before the second FUN_0206A638 call.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Memory.Write32(ctx.R13 + 8u, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E20u);
                // R0 becomes the word stored at this fixed address, used as a base pointer. With
                // R5 = 33 << 4 = 528, FUN_0206BF14 is called with R0 = base + 528, R1 = 1 and R2 =
                // 96.
                ctx.R0 = 35250668u;
                ctx.R5 = 33u;
                ctx.R6 = ctx.R1;
                ctx.R0 = Loads.Word(ctx.R0 + 0u);
                ctx.R5 = ctx.R5 << 4;
                var _s = ctx.R0;
                var _op2 = ctx.R5;
                var _r = unchecked(_s + _op2);
                ctx.C = _r < _s;
                ctx.V = (int) ((_s ^ _r) & (_op2 ^ _r)) < 0;
                ctx.R0 = _r;
                ctx.R1 = 1u;
                var _imm = 96u;
                ctx.N = (int) _imm < 0;
                ctx.Z = _imm == 0u;
                ctx.R2 = _imm;
                // R14 is given the return address with bit 0 set for Thumb. PushActiveCall and
                // PopActiveCall bracket the call with the same address that the following resume
                // label carries.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x02043BC1u;
                PushActiveCall(0x02043BC0u);
                Funcs.FUN_0206BF14(ctx);
                PopActiveCall();
                // During an unwind, execution goes on here only if TryResumeAt accepts this return
                // address; otherwise the method returns at once.
                if (IsUnwinding && !TryResumeAt(0x02043BC0u))
                    return;
                resume_0x02043BC0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043BC0u, 16, true) + CPUTiming.FetchCycles(0x02043BE0u, 4, true);
                // The R0 left by FUN_0206BF14 is kept in R7 for the rest of the routine as the
                // base of six 48-byte entries, each addressed as R7 + i*48.
                ctx.R7 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E24u);
                // Four fixed words are set up: 89 and 16 go to the first two, and 0 to the others.
                // The word at 35276832 later holds the selected slot index, and the one at
                // 35276912 holds the count of filled slots.
                ctx.R0 = 35276904u;
                ctx.R1 = 89u;
                Memory.Write32(ctx.R0 + 0u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E28u);
                ctx.R0 = 35276856u;
                ctx.R1 = 16u;
                Memory.Write32(ctx.R0 + 0u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E2Cu);
                ctx.R0 = 35276832u;
                // R4 stays 0 from here. It indexes the first byte at sp+44 and then counts the
                // slots filled by the first loop.
                ctx.R4 = 0u;
                Memory.Write32(ctx.R0 + 0u, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E30u);
                ctx.R0 = 35276912u;
                // R5 = 528 + 70 = 598 and R2 = R6 = the caller's R1, so the halfword is read at
                // 35265440 + 598 * R1. For R1 = 2 the offset is 1196.
                ctx.R5 = ctx.R5 + 70u;
                var _s2 = ctx.R6;
                var _op22 = 0u;
                var _r2 = unchecked(_s2 + _op22);
                ctx.C = _r2 < _s2;
                ctx.V = (int) ((_s2 ^ _r2) & (_op22 ^ _r2)) < 0;
                ctx.R2 = _r2;
                Memory.Write32(ctx.R0 + 0u, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E34u);
                ctx.R1 = 35265440u;
                var _s3 = ctx.R5;
                var _op23 = ctx.R2;
                var _r3 = unchecked(_s3 * _op23);
                ctx.R2 = _r3;
                ctx.N = (int) _r3 < 0;
                ctx.Z = _r3 == 0u;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                // FUN_0203C8C0 gets the looked-up halfword in R1 and the address sp+124 in R0. The
                // next call then receives sp+124 as its second argument.
                ctx.R0 = ctx.R13 + 124u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
                ctx.R14 = 0x02043BE9u;
                PushActiveCall(0x02043BE8u);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043BE8u))
                    return;
                resume_0x02043BE8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043BE0u, 6, true);
                // FUN_02075FE4 is passed sp+46 in R0 and sp+124 in R1. The byte read afterwards at
                // sp+96 lies 50 bytes past sp+46.
                ctx.R5 = ctx.R13 + 44u;
                ctx.R5 = ctx.R5 + 2u;
                var _s4 = ctx.R5;
                var _op24 = 0u;
                var _r4 = unchecked(_s4 + _op24);
                ctx.N = (int) _r4 < 0;
                ctx.Z = _r4 == 0u;
                ctx.C = _r4 < _s4;
                ctx.V = (int) ((_s4 ^ _r4) & (_op24 ^ _r4)) < 0;
                ctx.R0 = _r4;
                ctx.R1 = ctx.R13 + 124u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
                ctx.R14 = 0x02043BF5u;
                PushActiveCall(0x02043BF4u);
                Funcs.FUN_02075FE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043BF4u))
                    return;
                resume_0x02043BF4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043BE0u, 6, true) + CPUTiming.FetchCycles(0x02043C00u, 16, true) + CPUTiming.FetchCycles(0x02043C20u, 8, true);
                // R5 = sp+96. The byte b there gives (b-1)*9, computed as ((b-1) << 3) + (b-1) and
                // kept at sp+40. For b = 3 that is 18, and b = 0 wraps to 0xFFFFFFF7.
                ctx.R5 = ctx.R5 + 50u;
                ctx.R0 = Memory.Read8(ctx.R5 + 0u);
                // R5 is reset to 0 and becomes the slot index of the first loop.
                ctx.R5 = 0u;
                ctx.R1 = ctx.R0 - 1u;
                ctx.R0 = ctx.R1 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                // The caller's R0 selects a two-byte record at 34590848 + 2*R0, whose bytes are
                // copied to sp+44 and sp+45. For R0 = 5 the record is at offset 10.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E38u);
                ctx.R0 = 34590848u;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R13 + 44u;
                Memory.Write8(ctx.R1 + 0u, (byte) ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R2 + 1u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E3Cu);
                ctx.R2 = 34622096u;
                Memory.Write8(ctx.R1 + 1u, (byte) ctx.R0);
                ctx.R0 = 1u;
                // The second byte, sign-extended, goes to sp+24 and acts as the fill limit: a slot
                // is filled only while sp+24 is greater than the test value (signed).
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                // R4 is still 0, so this reads the first byte. Sign-extended, it goes to sp+20 and
                // offsets the byte table at 34592304, and the resulting address is kept at sp+28.
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R1 + ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E40u);
                ctx.R1 = 34592304u;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                // sp+16 = 34622096 + sp40 * 6 is the base of 6-byte records. The signed halfword
                // at offset 4 of a record is copied into each filled entry. With sp+40 = 18 the
                // base is 34622096 + 108.
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                ctx.R1 = 6u;
                var _s5 = ctx.R0;
                var _op25 = ctx.R1;
                var _r5 = unchecked(_s5 * _op25);
                ctx.R1 = _r5;
                ctx.R0 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // Head of the first slot loop, with R5 running from 0 to 5.
            loop_0x02043C30:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C20u, 3, true);
                NoteBlock(ctx, 0x02043C30u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02043C30u);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                var _s6 = ctx.R0;
                var _op26 = ctx.R5;
                var _r6 = unchecked(_s6 - _op26);
                ctx.N = (int) _r6 < 0;
                ctx.Z = _r6 == 0u;
                ctx.V = (int) ((_s6 ^ _op26) & (_s6 ^ _r6)) < 0;
                // Signed greater-than (Z clear and N equal to V) on sp24 - R5. With sp+24 = 2,
                // slots 0 and 1 are filled and slots 2 to 5 take the else branch. A count of 0 or
                // less fills none.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043C4Cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C20u, 5, true) + CPUTiming.FetchCycles(0x02043C40u, 6, true);
                    // An empty slot gets 0xFFFFFFFF (~0) in the array at sp+100 and the value 1 at
                    // offset 16 of its entry, then skips to the loop step.
                    ctx.R1 = 0u;
                    ctx.R2 = ctx.R5 << 2;
                    ctx.R1 = unchecked(~ctx.R1);
                    ctx.R0 = ctx.R13 + 100u;
                    Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                    ctx.R0 = 48u;
                    var _s7 = ctx.R5;
                    var _op27 = ctx.R0;
                    var _r7 = unchecked(_s7 * _op27);
                    ctx.R0 = _r7;
                    ctx.R1 = ctx.R7 + ctx.R0;
                    ctx.R0 = 1u;
                    Memory.Write32(ctx.R1 + 16u, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043C86u, true);
                    goto resume_0x02043C86;
                }
            // For a filled slot, k is the sign-extended byte at (sp+28)[R5] minus 1. The slot
            // value R6 = k + sp40 goes to entry+36, and entry+40 gets the signed halfword at sp16
            // + k*6 + 4. Example: byte 3 with sp+40 = 18 gives k = 2 and value 20, with the
            // halfword read at sp16 + 16.
            resume_0x02043C4C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C40u, 10, true) + CPUTiming.FetchCycles(0x02043C60u, 8, true);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                ctx.R1 = 6u;
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R0 + ctx.R5);
                var _s8 = ctx.R0;
                var _op28 = 1u;
                var _r8 = unchecked(_s8 - _op28);
                ctx.R2 = _r8;
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                var _s9 = ctx.R2;
                var _op29 = ctx.R1;
                var _r9 = unchecked(_s9 * _op29);
                ctx.R1 = _r9;
                ctx.R6 = ctx.R2 + ctx.R0;
                ctx.R0 = 48u;
                var _s10 = ctx.R5;
                var _op210 = ctx.R0;
                var _r10 = unchecked(_s10 * _op210);
                ctx.R0 = _r10;
                ctx.R2 = Loads.Word(ctx.R13 + 16u);
                ctx.R0 = ctx.R7 + ctx.R0;
                var _s11 = ctx.R2;
                var _op211 = ctx.R1;
                var _r11 = unchecked(_s11 + _op211);
                ctx.C = _r11 < _s11;
                ctx.V = (int) ((_s11 ^ _r11) & (_op211 ^ _r11)) < 0;
                ctx.R2 = _r11;
                Memory.Write32(ctx.R0 + 36u, ctx.R6);
                var _imm2 = 4u;
                ctx.N = (int) _imm2 < 0;
                ctx.Z = _imm2 == 0u;
                ctx.R1 = _imm2;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Memory.Write32(ctx.R0 + 40u, ctx.R1);
                // FUN_0206BF90 receives the entry address R7 + R5*48 in R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x02043C71u;
                PushActiveCall(0x02043C70u);
                Funcs.FUN_0206BF90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043C70u))
                    return;
                resume_0x02043C70:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C60u, 5, true);
                // Offset 64 of the block addressed by R0 after the call is set to 0, then
                // rewritten to 1 when the caller's R2 at sp+8 was nonzero.
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 64u, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                var _s12 = ctx.R1;
                ctx.Z = _s12 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043C7Eu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C60u, 2, true);
                    ctx.R1 = 1u;
                    Memory.Write32(ctx.R0 + 64u, ctx.R1);
                }
            resume_0x02043C7E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C60u, 1, true) + CPUTiming.FetchCycles(0x02043C80u, 3, true);
                // The slot value from R6 is written into the sp+100 array at index R5, and R4
                // counts this slot as filled.
                ctx.R1 = ctx.R5 << 2;
                ctx.R0 = ctx.R13 + 100u;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
                ctx.R4 = ctx.R4 + 1u;
            // The loop repeats while R5 < 6 (signed, N differs from V), so it visits exactly six
            // slots.
            resume_0x02043C86:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C80u, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                var _s13 = ctx.R5;
                var _op212 = 6u;
                var _r12 = unchecked(_s13 - _op212);
                ctx.N = (int) _r12 < 0;
                ctx.V = (int) ((_s13 ^ _op212) & (_s13 ^ _r12)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043C30u, true);
                    goto loop_0x02043C30;
                }
                // The filled count R4 is stored at 35276912. The word at 34592392 + (R4-1)*4 is
                // copied to offset 324 (81 << 2) of the R7 block. For R4 = 2 the table offset is
                // 4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043C80u, 10, true) + CPUTiming.FetchCycles(0x02043CA0u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E30u);
                ctx.R0 = 35276912u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E20u);
                // From here R6 holds the address 35250668 itself, not the base pointer, so every
                // later use reloads the base from it.
                ctx.R6 = 35250668u;
                Memory.Write32(ctx.R0 + 0u, ctx.R4);
                ctx.R0 = ctx.R4 - 1u;
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E44u);
                ctx.R0 = 34592392u;
                ctx.R4 = 81u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R4 = ctx.R4 << 2;
                Memory.Write32(ctx.R7 + ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 = Loads.Word(ctx.R6 + 0u);
                // FUN_0206A638 is called with R0 = base + 528 and R1 = 1, since 324 + 204 = 528.
                // This is the same offset passed to the first FUN_0206BF14 call.
                ctx.R0 = ctx.R0 + 204u;
                var _s14 = ctx.R1;
                var _op213 = ctx.R0;
                var _r13 = unchecked(_s14 + _op213);
                ctx.C = _r13 < _s14;
                ctx.V = (int) ((_s14 ^ _r13) & (_op213 ^ _r13)) < 0;
                ctx.R0 = _r13;
                var _imm3 = 1u;
                ctx.N = (int) _imm3 < 0;
                ctx.Z = _imm3 == 0u;
                ctx.R1 = _imm3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02043CAFu;
                PushActiveCall(0x02043CAEu);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043CAEu))
                    return;
                resume_0x02043CAE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043CA0u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E48u);
                // R5 holds 34809040 until the polling loop. Bit 1 of its byte at offset 4 is set
                // before FUN_0205C7B4 is called with R0 = 0.
                ctx.R5 = 34809040u;
                ctx.R0 = 2u;
                ctx.R1 = Memory.Read8(ctx.R5 + 4u);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write8(ctx.R5 + 4u, (byte) ctx.R0);
                ctx.R0 = 0u;
                ctx.N = (int) ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
                ctx.R14 = 0x02043CBFu;
                PushActiveCall(0x02043CBEu);
                Funcs.FUN_0205C7B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043CBEu))
                    return;
                resume_0x02043CBE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043CA0u, 1, true) + CPUTiming.FetchCycles(0x02043CC0u, 7, true);
                // FUN_0206BF14 is called again, this time with base + 480 (324 + 156), 1 and 123.
                ctx.R0 = ctx.R4;
                ctx.R1 = Loads.Word(ctx.R6 + 0u);
                ctx.R0 = ctx.R0 + 156u;
                var _s15 = ctx.R1;
                var _op214 = ctx.R0;
                var _r14 = unchecked(_s15 + _op214);
                ctx.C = _r14 < _s15;
                ctx.V = (int) ((_s15 ^ _r14) & (_op214 ^ _r14)) < 0;
                ctx.R0 = _r14;
                ctx.R1 = 1u;
                var _imm4 = 123u;
                ctx.N = (int) _imm4 < 0;
                ctx.Z = _imm4 == 0u;
                ctx.R2 = _imm4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x02043CCFu;
                PushActiveCall(0x02043CCEu);
                Funcs.FUN_0206BF14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043CCEu))
                    return;
                resume_0x02043CCE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043CC0u, 6, true);
                // The word at R5+16 is zeroed before FUN_0203D0EC is called with the fill limit
                // from sp+24 and 6. That word is read back right after the call, together with
                // R5+20.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 16u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                var _imm5 = 6u;
                ctx.N = (int) _imm5 < 0;
                ctx.Z = _imm5 == 0u;
                ctx.R1 = _imm5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0ECu, true);
                ctx.R14 = 0x02043CDBu;
                PushActiveCall(0x02043CDAu);
                Funcs.FUN_0203D0EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043CDAu))
                    return;
                resume_0x02043CDA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043CC0u, 3, true) + CPUTiming.FetchCycles(0x02043CE0u, 10, true);
                // Copies R5+16 and R5+20 to offsets 520 and 524 (324+196 and 324+200) of the block
                // at the base pointer.
                ctx.R0 = ctx.R4;
                ctx.R2 = Loads.Word(ctx.R5 + 16u);
                ctx.R1 = Loads.Word(ctx.R6 + 0u);
                ctx.R0 = ctx.R0 + 196u;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R2 = Loads.Word(ctx.R5 + 20u);
                ctx.R1 = Loads.Word(ctx.R6 + 0u);
                ctx.R0 = ctx.R0 + 200u;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                var _s16 = ctx.R0;
                var _op215 = 0u;
                var _r15 = unchecked(_s16 - _op215);
                ctx.N = (int) _r15 < 0;
                ctx.Z = _r15 == 0u;
                ctx.C = _s16 >= _op215;
                ctx.V = (int) ((_s16 ^ _op215) & (_s16 ^ _r15)) < 0;
                // When the caller's R2 was nonzero, the second FUN_0206A638 and FUN_0205C7B4 pair
                // is skipped and control goes straight to the polling loop.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D0Eu, true);
                    goto resume_0x02043D0E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043CE0u, 6, true);
                ctx.R0 = Loads.Word(ctx.R6 + 0u);
                // R4 = 324 + 156 = 480, so FUN_0206A638 gets base + 480 and 1.
                ctx.R4 = ctx.R4 + 156u;
                var _s17 = ctx.R0;
                var _op216 = ctx.R4;
                var _r16 = unchecked(_s17 + _op216);
                ctx.C = _r16 < _s17;
                ctx.V = (int) ((_s17 ^ _r16) & (_op216 ^ _r16)) < 0;
                ctx.R0 = _r16;
                var _imm6 = 1u;
                ctx.N = (int) _imm6 < 0;
                ctx.Z = _imm6 == 0u;
                ctx.R1 = _imm6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02043D01u;
                PushActiveCall(0x02043D00u);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D00u))
                    return;
                resume_0x02043D00:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D00u, 7, true);
                // Bit 0 of the byte at R5+4 is set this time, before the second FUN_0205C7B4 call
                // with R0 = 0.
                ctx.R1 = Memory.Read8(ctx.R5 + 4u);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write8(ctx.R5 + 4u, (byte) ctx.R0);
                ctx.R0 = 0u;
                ctx.N = (int) ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
                ctx.R14 = 0x02043D0Fu;
                PushActiveCall(0x02043D0Eu);
                Funcs.FUN_0205C7B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D0Eu))
                    return;
            // Head of the polling loop. Each pass calls FUN_020249A8 and then tests the halfword
            // at 34771354. The loop is left only through the FUN_020CCAA0 call, which leads to the
            // exit block.
            resume_0x02043D0E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D00u, 2, true);
                NoteBlock(ctx, 0x02043D0Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02043D0Eu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x02043D13u;
                PushActiveCall(0x02043D12u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D12u))
                    return;
                resume_0x02043D12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D00u, 7, true);
                // The low two bits are isolated, and a shift up and down by 16 keeps the value to
                // 16 bits. If both bits are clear, the pass goes on to FUN_02085FFC and the
                // rebuild check.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E4Cu);
                ctx.R0 = 34771354u;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
                ctx.R0 = 3u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var _r19 = ctx.R0 >> 16;
                ctx.N = (int) _r19 < 0;
                ctx.Z = _r19 == 0u;
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = _r19;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D42u, true);
                    goto resume_0x02043D42;
                }
                // With bit 1 set, R0 = 40 and control falls through. With only bit 0 set, control
                // jumps to 0x02043D3A, which picks R0 = 39. Both paths store 0 at sp+0 and leave
                // R1 = 0. Example: a halfword of 3 gives 40, and 1 gives 39.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D20u, 5, true);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var _r20 = ctx.R0 >> 16;
                ctx.Z = _r20 == 0u;
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = _r20;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D3Au, true);
                    goto resume_0x02043D3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D20u, 3, true);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13 + 0u, ctx.R1);
                ctx.R0 = 40u;
            // Shared call site: FUN_020CCAA0 gets R0 (40 or 39), R1 = 0, R2 = 0 and R3 = 16, with
            // the word at sp+0 set to 0 just before. Afterwards control leaves the polling loop
            // for the exit block.
            resume_0x02043D30:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D20u, 4, true);
                NoteBlock(ctx, 0x02043D30u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02043D30u);
                ctx.R2 = 0u;
                var _imm7 = 16u;
                ctx.N = (int) _imm7 < 0;
                ctx.Z = _imm7 == 0u;
                ctx.R3 = _imm7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
                ctx.R14 = 0x02043D39u;
                PushActiveCall(0x02043D38u);
                Funcs.FUN_020CCAA0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D38u))
                    return;
                resume_0x02043D38:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D20u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02043DF4u, true);
                goto resume_0x02043DF4;
            // Reached from the bit test when bit 0 is set and bit 1 is clear.
            resume_0x02043D3A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D20u, 3, true) + CPUTiming.FetchCycles(0x02043D40u, 1, true);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13 + 0u, ctx.R1);
                ctx.R0 = 39u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D30u, true);
                goto resume_0x02043D30;
            // With neither bit set, FUN_02085FFC runs. FUN_0203E3C8 is then called with the words
            // at 34809040+16 and +20 in R0 and R1, and base + 480 (30 << 4) in R2.
            resume_0x02043D42:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D40u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02085FFCu, true);
                ctx.R14 = 0x02043D47u;
                PushActiveCall(0x02043D46u);
                Funcs.FUN_02085FFC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D46u))
                    return;
                resume_0x02043D46:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D40u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E48u);
                ctx.R4 = 34809040u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E20u);
                ctx.R2 = 35250668u;
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
                ctx.R3 = Loads.Word(ctx.R2 + 0u);
                ctx.R2 = 30u;
                ctx.R2 = ctx.R2 << 4;
                ctx.R1 = Loads.Word(ctx.R4 + 20u);
                var _s21 = ctx.R3;
                var _op219 = ctx.R2;
                var _r21 = unchecked(_s21 + _op219);
                ctx.N = (int) _r21 < 0;
                ctx.Z = _r21 == 0u;
                ctx.C = _r21 < _s21;
                ctx.V = (int) ((_s21 ^ _r21) & (_op219 ^ _r21)) < 0;
                ctx.R2 = _r21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E3C8u, true);
                ctx.R14 = 0x02043D5Bu;
                PushActiveCall(0x02043D5Au);
                Funcs.FUN_0203E3C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043D5Au))
                    return;
                resume_0x02043D5A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D40u, 3, true) + CPUTiming.FetchCycles(0x02043D60u, 1, true);
                // The R0 returned by FUN_0203E3C8 is kept in R6 as v. If v equals the stored word
                // at 34809040+16, nothing is rebuilt and the pass returns to the loop head.
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
                var _s24 = ctx.R6;
                var _op222 = ctx.R0;
                var _r24 = unchecked(_s24 - _op222);
                ctx.N = (int) _r24 < 0;
                ctx.Z = _r24 == 0u;
                ctx.C = _s24 >= _op222;
                ctx.V = (int) ((_s24 ^ _op222) & (_s24 ^ _r24)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043DF2u, true);
                    goto resume_0x02043DF2;
                }
                // Otherwise the slots are rebuilt for v. sp+36 = v*6 and sp+32 = 34592304 + v*6 +
                // sp20, so each six-byte group of that table serves one value of v. R5 counts
                // filled slots and R4 is the slot index, both starting at 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D60u, 10, true);
                ctx.R0 = 6u;
                var _s25 = ctx.R6;
                var _op223 = ctx.R0;
                var _r25 = unchecked(_s25 * _op223);
                ctx.R0 = _r25;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E40u);
                ctx.R1 = 34592304u;
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                ctx.R5 = 0u;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R4 = 0u;
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // Each entry's word at offset 16 is cleared first. The slot is filled only while sp+24
            // > R4 + v*6 (signed). With sp+24 = 8 and v = 1, slots 0 and 1 are filled (6 and 7 are
            // below 8) and slots 2 to 5 get -1.
            loop_0x02043D76:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D60u, 5, true) + CPUTiming.FetchCycles(0x02043D80u, 5, true);
                NoteBlock(ctx, 0x02043D76u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02043D76u);
                ctx.R0 = 48u;
                var _s28 = ctx.R4;
                var _op226 = ctx.R0;
                var _r28 = unchecked(_s28 * _op226);
                ctx.R0 = _r28;
                ctx.R3 = ctx.R7 + ctx.R0;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R3 + 16u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                var _s30 = ctx.R0;
                var _op228 = ctx.R1;
                var _r30 = unchecked(_s30 - _op228);
                ctx.N = (int) _r30 < 0;
                ctx.Z = _r30 == 0u;
                ctx.V = (int) ((_s30 ^ _op228) & (_s30 ^ _r30)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D9Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D80u, 8, true);
                    ctx.R1 = 0u;
                    ctx.R2 = ctx.R4 << 2;
                    ctx.R1 = unchecked(~ctx.R1);
                    ctx.R0 = ctx.R13 + 100u;
                    Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                    ctx.R0 = 1u;
                    Memory.Write32(ctx.R3 + 16u, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043DD4u, true);
                    goto resume_0x02043DD4;
                }
            // Uses the same formula as the first loop: value k + sp40, with k the sign-extended
            // byte at sp32[R4] minus 1. The value is also parked at sp+12, because R0 is reused
            // across the call and the slot array is written after it.
            resume_0x02043D9A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043D80u, 3, true) + CPUTiming.FetchCycles(0x02043DA0u, 14, true);
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R1 = ctx.R0 - 1u;
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                Memory.Write32(ctx.R3 + 36u, ctx.R0);
                ctx.R0 = 6u;
                var _s32 = ctx.R1;
                var _op230 = ctx.R0;
                var _r32 = unchecked(_s32 * _op230);
                ctx.R0 = _r32;
                ctx.R1 = Loads.Word(ctx.R13 + 16u);
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = 4u;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R3 + 40u, ctx.R0);
                var _s34 = ctx.R3;
                var _op231 = 0u;
                var _r34 = unchecked(_s34 + _op231);
                ctx.N = (int) _r34 < 0;
                ctx.Z = _r34 == 0u;
                ctx.C = _r34 < _s34;
                ctx.V = (int) ((_s34 ^ _r34) & (_op231 ^ _r34)) < 0;
                ctx.R0 = _r34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x02043DBDu;
                PushActiveCall(0x02043DBCu);
                Funcs.FUN_0206BF90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043DBCu))
                    return;
                resume_0x02043DBC:;
                // As in the first loop, offset 64 of the block in R0 after FUN_0206BF90 follows
                // the caller's R2 flag at sp+8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DA0u, 2, true) + CPUTiming.FetchCycles(0x02043DC0u, 3, true);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 64u, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                var _s35 = ctx.R1;
                ctx.Z = _s35 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043DCAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DC0u, 2, true);
                    ctx.R1 = 1u;
                    Memory.Write32(ctx.R0 + 64u, ctx.R1);
                }
            resume_0x02043DCA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DC0u, 5, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                ctx.R2 = ctx.R4 << 2;
                ctx.R0 = ctx.R13 + 100u;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                ctx.R5 = ctx.R5 + 1u;
            // R4 steps through the six slots, stopping when it reaches 6.
            resume_0x02043DD4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DC0u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                var _s36 = ctx.R4;
                var _op232 = 6u;
                var _r36 = unchecked(_s36 - _op232);
                ctx.N = (int) _r36 < 0;
                ctx.V = (int) ((_s36 ^ _op232) & (_s36 ^ _r36)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D76u, true);
                    goto loop_0x02043D76;
                }
                // v is stored at 34809040+16, so later passes skip the rebuild until FUN_0203E3C8
                // returns a different value. The new filled count goes to 35276912.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DC0u, 3, true) + CPUTiming.FetchCycles(0x02043DE0u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E48u);
                ctx.R0 = 34809040u;
                // R1 = count - 1, the highest filled slot index; with no filled slots it is -1.
                ctx.R1 = ctx.R5 - 1u;
                Memory.Write32(ctx.R0 + 16u, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E30u);
                ctx.R0 = 35276912u;
                Memory.Write32(ctx.R0 + 0u, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E2Cu);
                ctx.R0 = 35276832u;
                ctx.R0 = Loads.Word(ctx.R0 + 0u);
                var _s37 = ctx.R0;
                var _op233 = ctx.R1;
                var _r37 = unchecked(_s37 - _op233);
                ctx.N = (int) _r37 < 0;
                ctx.Z = _r37 == 0u;
                ctx.C = _s37 >= _op233;
                ctx.V = (int) ((_s37 ^ _op233) & (_s37 ^ _r37)) < 0;
                // Clamps the stored index at 35276832. If it is greater than count - 1 (signed) it
                // becomes count - 1; otherwise it keeps its value. Example: an index of 4 with 3
                // filled slots becomes 2, and an index of 1 stays 1.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043DEEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DE0u, 1, true);
                    var _s38 = ctx.R0;
                    var _op234 = 0u;
                    var _r38 = unchecked(_s38 + _op234);
                    ctx.N = (int) _r38 < 0;
                    ctx.Z = _r38 == 0u;
                    ctx.C = _r38 < _s38;
                    ctx.V = (int) ((_s38 ^ _r38) & (_op234 ^ _r38)) < 0;
                    ctx.R1 = _r38;
                }
            resume_0x02043DEE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DE0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E2Cu);
                ctx.R0 = 35276832u;
                Memory.Write32(ctx.R0 + 0u, ctx.R1);
            resume_0x02043DF2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DE0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02043D0Eu, true);
                goto resume_0x02043D0E;
            // Exit block: the stored index at 35276832 picks the word at sp+100 + index*4 as the
            // result in R4. The halfword at 34771354 is read again here rather than reusing the
            // value from the loop test.
            resume_0x02043DF4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043DE0u, 6, true) + CPUTiming.FetchCycles(0x02043E00u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E2Cu);
                ctx.R0 = 35276832u;
                ctx.R0 = Loads.Word(ctx.R0 + 0u);
                ctx.R1 = ctx.R0 << 2;
                ctx.R0 = ctx.R13 + 100u;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02043E4Cu);
                ctx.R0 = 34771354u;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0u);
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                var _r39 = ctx.R1 >> 16;
                ctx.N = (int) _r39 < 0;
                ctx.Z = _r39 == 0u;
                ctx.C = (ctx.R1 & 32768u) != 0u;
                ctx.R1 = _r39;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02043E0Eu, true);
                }
                else
                {
                    // Taken only when bit 1 is set. R0 still holds 2, so R4 = 2 - 3 wraps to
                    // 0xFFFFFFFF and replaces the slot word.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E00u, 1, true);
                    var _s40 = ctx.R0;
                    var _op236 = 3u;
                    var _r40 = unchecked(_s40 - _op236);
                    ctx.N = (int) _r40 < 0;
                    ctx.Z = _r40 == 0u;
                    ctx.C = _s40 >= _op236;
                    ctx.V = (int) ((_s40 ^ _op236) & (_s40 ^ _r40)) < 0;
                    ctx.R4 = _r40;
                }
            resume_0x02043E0E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E00u, 2, true);
                // FUN_020789B8 runs first, then FUN_0203E43C with R0 = 1 and R1 = 1 - 2 = -1. The
                // result in R4 is read back after both calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
                ctx.R14 = 0x02043E13u;
                PushActiveCall(0x02043E12u);
                Funcs.FUN_020789B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043E12u))
                    return;
                resume_0x02043E12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02043E00u, 4, true);
                ctx.R0 = 1u;
                var _s41 = ctx.R0;
                var _op237 = 2u;
                var _r41 = unchecked(_s41 - _op237);
                ctx.N = (int) _r41 < 0;
                ctx.Z = _r41 == 0u;
                ctx.C = _s41 >= _op237;
                ctx.V = (int) ((_s41 ^ _op237) & (_s41 ^ _r41)) < 0;
                ctx.R1 = _r41;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E43Cu, true);
                ctx.R14 = 0x02043E1Bu;
                PushActiveCall(0x02043E1Au);
                Funcs.FUN_0203E43C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02043E1Au))
                    return;
                resume_0x02043E1A:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02043E00u, 3, true);
                // The result moves from R4 to R0. The 140 bytes of locals are then released, and
                // R4-R7 and the return target are popped from the saved area.
                var _s42 = ctx.R4;
                var _op238 = 0u;
                var _r42 = unchecked(_s42 + _op238);
                ctx.N = (int) _r42 < 0;
                ctx.Z = _r42 == 0u;
                ctx.C = _r42 < _s42;
                ctx.V = (int) ((_s42 ^ _r42) & (_op238 ^ _r42)) < 0;
                ctx.R0 = _r42;
                ctx.R13 = ctx.R13 + 140u;
                var _sp = ctx.R13;
                var _ea2 = _sp;
                ctx.R4 = Memory.Read32(_ea2 + 0u);
                ctx.R5 = Memory.Read32(_ea2 + 4u);
                ctx.R6 = Memory.Read32(_ea2 + 8u);
                ctx.R7 = Memory.Read32(_ea2 + 12u);
                var _target = Memory.Read32(_ea2 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea2, 5, false);
                ctx.R13 = _sp + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                // A popped target other than the caller's return address is still followed.
                // Targets that match a label in this routine are entered directly. Other targets
                // inside its range raise JumpError. Anything outside runs through IndirectJump,
                // and TailJump then gets the LR saved in _t before the jump together with _ret.
                if ((_target & ~1u) != _ret)
                {
                    uint _t;
                    switch (_target & ~1u)
                    {
                        case 0x02043C30u:
                            goto loop_0x02043C30;
                        case 0x02043C4Cu:
                            goto resume_0x02043C4C;
                        case 0x02043C7Eu:
                            goto resume_0x02043C7E;
                        case 0x02043C86u:
                            goto resume_0x02043C86;
                        case 0x02043D0Eu:
                            goto resume_0x02043D0E;
                        case 0x02043D30u:
                            goto resume_0x02043D30;
                        case 0x02043D3Au:
                            goto resume_0x02043D3A;
                        case 0x02043D42u:
                            goto resume_0x02043D42;
                        case 0x02043D76u:
                            goto loop_0x02043D76;
                        case 0x02043D9Au:
                            goto resume_0x02043D9A;
                        case 0x02043DCAu:
                            goto resume_0x02043DCA;
                        case 0x02043DD4u:
                            goto resume_0x02043DD4;
                        case 0x02043DEEu:
                            goto resume_0x02043DEE;
                        case 0x02043DF2u:
                            goto resume_0x02043DF2;
                        case 0x02043DF4u:
                            goto resume_0x02043DF4;
                        case 0x02043E0Eu:
                            goto resume_0x02043E0E;
                    }
                    // The unsigned subtraction makes this a one-sided range test. Targets from
                    // 0x02043BA6 up to 0x02043E4F (0x02043BA6 + 682 - 1) pass. Any target below
                    // 0x02043BA6 wraps to a large value and fails.
                    if ((_target & ~1u) - 0x02043BA6u < 682u)
                        throw JumpError("FUN_02043BA4", 0x02043E1Eu, _target);
                    _t = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _t, _ret);
                }
                // Bit 0 of the popped return address selects the instruction set on return, so it
                // is copied into CPSR bit 5, the Thumb bit.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_target & 1u) << 5), 0xFF);
            }
        }
    }
}
