/*
 * Four Thumb routines run against the ARM9 register file in RecompContext. Each block adds its
 * fetch cost to Scheduler.Cycles, and events are handled once the count reaches NextEvent.
 * FUN_020B20B8 tests one code: values below 0x80 look up a halfword table at 0x020E23F8 and return
 * its bit 0x100, and all other values return 0. FUN_020B2098 walks bytes forward and FUN_020B20D4
 * walks a span backward, each passing every byte to FUN_020B20B8 and storing where it stopped
 * through a pointer argument. FUN_020B206C zeroes two stack words, passes their addresses to
 * FUN_020B1DB0, and on a non-negative result hands them with its first argument to FUN_020A4458.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns 1 after calling FUN_020A4458, or 0xFFFFFFFF when FUN_020B1DB0 returns a
            /// negative value. The words at sp and sp+4 start at zero, their addresses go to
            /// FUN_020B1DB0 in r2 and r3, and they are read back afterwards, so whatever that call
            /// stores through them reaches FUN_020A4458.
            /// </summary>
            public static void FUN_020B206C(RecompContext ctx)
            {
                Recomp.NoteEntry(34283628u);
                // Holds the entry link register with bit 0 cleared. A popped return address equal
                // to it is an ordinary return to the caller, and any other address is dispatched
                // as a jump.
                uint savedCPSR = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at one of these three addresses skips the prologue and the
                // push, so execution continues on the stack frame built before the unwind.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B2082u)) goto resume_after_call_020B1DB0;
                    if (Recomp.TakePendingResume(0x020B208Au)) goto block_020B208A;
                    if (Recomp.TakePendingResume(0x020B2094u)) goto resume_after_call_020A4458;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2060u, 10, true) + CPUTiming.FetchCycles(0x020B2080u, 1, true);
                Recomp.NoteBlock(ctx, 0x020B206Cu);
                // Events are serviced here, before the push, whenever the accumulated cycles have
                // reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B206Cu); }
                // push {r1-r5, r14}
                { uint v1f = ctx.R13; uint v20 = v1f - 24; Memory.Write32(v20, ctx.R1); Memory.Write32(v20 + 4, ctx.R2); Memory.Write32(v20 + 8, ctx.R3); Memory.Write32(v20 + 12, ctx.R4); Memory.Write32(v20 + 16, ctx.R5); Memory.Write32(v20 + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(v20, 6, true); ctx.R13 = v1f - 24; }
                // Both slots are zeroed so they hold 0 even if FUN_020B1DB0 writes neither.
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                Memory.Write32(ctx.R13, ctx.R1);
                // r2 and r3 get the slot addresses; r4 keeps the first argument and r5 the
                // constant 2, which survive the call as callee-saved registers.
                ctx.R1 = 2u;
                ctx.R2 = ctx.R13;
                ctx.R3 = ctx.R13 + 4u;
                { uint v31; uint tmp32 = ctx.R0; uint imm33 = 0u; v31 = tmp32 + imm33; ctx.C = v31 < tmp32; ctx.V = (int)((tmp32 ^ v31) & (imm33 ^ v31)) < 0; ctx.R4 = v31; }
                { uint v34 = ctx.R1; ctx.N = (int)v34 < 0; ctx.Z = v34 == 0; ctx.R5 = v34; }
                // The return address 0x020B2083 has bit 0 set, marking a Thumb return to
                // 0x020B2082.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1DB0u, true); ctx.R14 = 0x020B2083u; Recomp.PushActiveCall(0x020B2082u); Funcs.FUN_020B1DB0(ctx); Recomp.PopActiveCall();
                // When the callee left the run unwinding, this frame returns at once unless
                // TryResumeAt accepts 0x020B2082, in which case it falls through to the resume
                // label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2082u)) return;
            resume_after_call_020B1DB0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2080u, 2, true);
                { uint v35 = ctx.R0; uint imm36 = 0u; uint v37 = v35 - imm36; ctx.N = (int)v37 < 0; ctx.V = (int)((v35 ^ imm36) & (v35 ^ v37)) < 0; }
                // N == V after comparing r0 with 0 means r0 is non-negative as a signed value: 0
                // or 5 go to block_020B208A, while 0xFFFFFFFF takes the failure path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B208Au, true);
                }
                else
                {
                    // Failure path: r0 = r5 - 3 = 2 - 3 = 0xFFFFFFFF. The pop then checks the
                    // popped address: a mismatch naming block_020B208A jumps there, any other
                    // address from 0x020B206E to 0x020B2097 throws JumpError (lower addresses wrap
                    // past 42 in the unsigned subtraction), and the rest go through IndirectJump
                    // and TailJump.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2080u, 2, true);
                    // subs r0, r5, #3
                    { uint tmp12 = ctx.R5; uint imm13 = 3u; uint v14 = tmp12 - imm13; ctx.N = (int)v14 < 0; ctx.Z = v14 == 0; ctx.C = tmp12 >= imm13; ctx.V = (int)((tmp12 ^ imm13) & (tmp12 ^ v14)) < 0; ctx.R0 = v14; }
                    // pop {r1-r5, pc}
                    { uint sp = ctx.R13; ctx.R1 = Memory.Read32(sp); ctx.R2 = Memory.Read32(sp + 4u); ctx.R3 = Memory.Read32(sp + 8u); ctx.R4 = Memory.Read32(sp + 12u); ctx.R5 = Memory.Read32(sp + 16u); uint v15 = Memory.Read32(sp + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false); ctx.R13 = sp + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(v15, (v15 & 1) != 0); if ((v15 & 0xFFFFFFFEu) != savedCPSR) { if ((v15 & 0xFFFFFFFEu) == 0x020B208Au) goto block_020B208A; if ((v15 & 0xFFFFFFFEu) - 0x020B206Eu < 42u) throw Recomp.JumpError("FUN_020B206C", 0x020B2088u, v15); uint lr1 = ctx.R14; Recomp.IndirectJump(ctx, v15); Recomp.TailJump(ctx, lr1, savedCPSR); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((v15 << 5) & 0x00000020u), 0xFF); return; }
                }
            // Reached on a non-negative result or on a resume at 0x020B208A.
            block_020B208A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2080u, 5, true);
                // The slot passed in r3 (sp+4) becomes r1 and the slot passed in r2 (sp) becomes
                // r2, and r0 is restored from r4, the first argument.
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R2 = Loads.Word(ctx.R13);
                // adds r0, r4, #0
                { uint tmp18 = ctx.R4; uint imm19 = 0u; uint v20 = tmp18 + imm19; ctx.N = (int)v20 < 0; ctx.Z = v20 == 0; ctx.C = v20 < tmp18; ctx.V = (int)((tmp18 ^ v20) & (imm19 ^ v20)) < 0; ctx.R0 = v20; }
                // bl 0x020A4458
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true); ctx.R14 = 0x020B2095u; Recomp.PushActiveCall(0x020B2094u); Funcs.FUN_020A4458(ctx); Recomp.PopActiveCall();
                // Same unwind rule as the first call, keyed to 0x020B2094.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2094u)) return;
            resume_after_call_020A4458:;
                // The result of FUN_020A4458 is discarded; this path always returns 1.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2080u, 2, true);
                // movs r0, #1
                { uint v16 = 1u; ctx.N = (int)v16 < 0; ctx.Z = v16 == 0; ctx.R0 = v16; }
                // pop {r1-r5, pc}
                { uint sp = ctx.R13; ctx.R1 = Memory.Read32(sp); ctx.R2 = Memory.Read32(sp + 4u); ctx.R3 = Memory.Read32(sp + 8u); ctx.R4 = Memory.Read32(sp + 12u); ctx.R5 = Memory.Read32(sp + 16u); uint tmp21 = Memory.Read32(sp + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false); ctx.R13 = sp + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(tmp21, (tmp21 & 1) != 0); if ((tmp21 & 0xFFFFFFFEu) != savedCPSR) { if ((tmp21 & 0xFFFFFFFEu) == 0x020B208Au) goto block_020B208A; if ((tmp21 & 0xFFFFFFFEu) - 0x020B206Eu < 42u) throw Recomp.JumpError("FUN_020B206C", 0x020B2096u, tmp21); uint tmp22 = ctx.R14; Recomp.IndirectJump(ctx, tmp21); Recomp.TailJump(ctx, tmp22, savedCPSR); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp21 << 5) & 0x00000020u), 0xFF); }
            }

            /// <summary>
            /// Advances the byte pointer in r0 past each byte that FUN_020B20B8 accepts, stopping
            /// at a zero byte or the first rejected byte, and stores the final pointer through r1.
            /// Example: for bytes 0x41, 0x42, 0x00 with both nonzero bytes accepted, the stored
            /// pointer is r0 + 2. Bytes 0x80 to 0xFF are sign-extended, rejected and so stop the
            /// walk.
            /// </summary>
            public static void FUN_020B2098(RecompContext ctx)
            {
                Recomp.NoteEntry(34283672u);
                uint savedCPSR = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // The loop head 0x020B20A2 is a resume point, so a walk that unwound inside
                    // FUN_020B20B8 continues with the saved cursor.
                    if (Recomp.TakePendingResume(0x020B20A2u)) goto block_020B20A2;
                    if (Recomp.TakePendingResume(0x020B20A4u)) goto block_020B20A4;
                    if (Recomp.TakePendingResume(0x020B20AEu)) goto resume_after_call_020B20B8;
                    if (Recomp.TakePendingResume(0x020B20B2u)) goto block_020B20B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2080u, 4, true) + CPUTiming.FetchCycles(0x020B20A0u, 1, true);
                Recomp.NoteBlock(ctx, 0x020B2098u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B2098u); }
                // push {r4-r6, r14}
                { uint v23 = ctx.R13; uint v24 = v23 - 16; Memory.Write32(v24, ctx.R4); Memory.Write32(v24 + 4, ctx.R5); Memory.Write32(v24 + 8, ctx.R6); Memory.Write32(v24 + 12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(v24, 4, true); ctx.R13 = v23 - 16; }
                // r5 is the cursor, r4 the output pointer, and r6 a zero offset for the byte load.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R6 = 0u;
                // The first pass enters at the test, skipping the increment, so the byte at r0
                // itself is tested first.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20A4u, true);
                goto block_020B20A4;
            block_020B20A2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 1, true);
                Recomp.NoteBlock(ctx, 0x020B20A2u);
                // Events are checked once per accepted byte, so a long run of accepted bytes still
                // lets events run.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B20A2u); }
                ctx.R5 = ctx.R5 + 1u;
            block_020B20A4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 3, true);
                // The byte is loaded signed, so 0x80 becomes 0xFFFFFF80; only a 0 byte sets Z.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R6);
                { uint tmp36 = ctx.R0; uint imm37 = 0u; uint v38 = tmp36 - imm37; ctx.N = (int)v38 < 0; ctx.Z = v38 == 0; ctx.C = tmp36 >= imm37; ctx.V = (int)((tmp36 ^ imm37) & (tmp36 ^ v38)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20B2u, true);
                    goto block_020B20B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 2, true);
                // The byte goes to FUN_020B20B8 in r0, and r4, r5 and r6 are kept for the next
                // pass.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20B8u, true); ctx.R14 = 0x020B20AFu; Recomp.PushActiveCall(0x020B20AEu); Funcs.FUN_020B20B8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B20AEu)) return;
            resume_after_call_020B20B8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 2, true);
                { uint tmp39 = ctx.R0; uint imm40 = 0u; uint v41 = tmp39 - imm40; ctx.N = (int)v41 < 0; ctx.Z = v41 == 0; ctx.C = tmp39 >= imm40; ctx.V = (int)((tmp39 ^ imm40) & (tmp39 ^ v41)) < 0; }
                // A nonzero result accepts the byte: loop back to increment the cursor and test
                // the next byte.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20A2u, true);
                    goto block_020B20A2;
                }
            block_020B20B2:;
                // Declared outside the loop because the Thumb bit is taken from it after the loop
                // ends.
                uint tmp42;
                while (true)
                {
                    // str r5, [r4]
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B20A0u, 2, true);
                    // Stores the stopping cursor; when the first byte is 0 this is r0 unchanged.
                    Memory.Write32(ctx.R4, ctx.R5);
                    // pop {r4-r6, pc}
                    uint sp = ctx.R13; ctx.R4 = Memory.Read32(sp); ctx.R5 = Memory.Read32(sp + 4u); ctx.R6 = Memory.Read32(sp + 8u); tmp42 = Memory.Read32(sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(tmp42, (tmp42 & 1) != 0);
                    // A normal return to the entry caller leaves the loop.
                    if ((tmp42 & 0xFFFFFFFEu) == savedCPSR) break;
                    uint target = tmp42 & 0xFFFFFFFEu;
                    // A popped address naming a label jumps there, and 0x020B20B2 repeats the
                    // store and pop.
                    if (target == 0x020B20A2u) goto block_020B20A2;
                    if (target == 0x020B20A4u) goto block_020B20A4;
                    if (target == 0x020B20B2u) continue;
                    // Addresses from 0x020B209A to 0x020B20B5 fall inside this function but have
                    // no label, so they throw JumpError.
                    if (target - 0x020B209Au < 28u) throw Recomp.JumpError("FUN_020B2098", 0x020B20B4u, tmp42);
                    uint tmp43 = ctx.R14; Recomp.IndirectJump(ctx, tmp42); Recomp.TailJump(ctx, tmp43, savedCPSR);
                    break;
                }
                // Sets the Thumb state bit (0x20) from bit 0 of the return address. For example,
                // the return address = 0x020B20AF gives (the return address << 5) & 0x20 = 0x20, so
                // Thumb is on.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp42 << 5) & 0x00000020u), 0xFF);
            }

            /// <summary>
            /// Unsigned values of 0x80 and above return 0; smaller ones return the halfword at
            /// 0x020E23F8 + 2*r0 masked with 0x100, so the result is 0 or 0x100. Example: r0 = 0x41
            /// reads the halfword at 0x020E23F8 + 0x82 = 0x020E247A and returns 0x100 if its bit 8
            /// is set.
            /// </summary>
            public static void FUN_020B20B8(RecompContext ctx)
            {
                Recomp.NoteEntry(34283704u);
                uint savedCPSR = ctx.R14 & 0xFFFFFFFEu;
                // The only resume point is the lookup block, and resuming there skips the range
                // test.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B20C0u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 2, true);
                    Recomp.NoteBlock(ctx, 0x020B20B8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B20B8u); }
                    // cmp r0, #0x80
                    { uint tmp44 = ctx.R0; uint imm45 = 128; uint v46 = tmp44 - imm45; ctx.C = tmp44 >= imm45; ctx.V = (int)((tmp44 ^ imm45) & (tmp44 ^ v46)) < 0; }
                    // C clear means r0 < 0x80 unsigned: 0x7F goes to the lookup, while 0xFFFFFF80
                    // (a sign-extended 0x80 byte) returns 0.
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20C0u, true);
                    }
                    else
                    {
                        // Out-of-range path: returns 0 through bx r14, with the same jump dispatch
                        // as the pops elsewhere.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20A0u, 2, true);
                        // movs r0, #0
                        { uint v48 = 0u; ctx.N = (int)v48 < 0; ctx.Z = v48 == 0; ctx.R0 = v48; }
                        // bx r14
                        { uint tmp47 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tmp47, (tmp47 & 1) != 0); if ((tmp47 & 0xFFFFFFFEu) != savedCPSR) { if ((tmp47 & 0xFFFFFFFEu) == 0x020B20C0u) goto block_020B20C0; if ((tmp47 & 0xFFFFFFFEu) - 0x020B20BAu < 26u) throw Recomp.JumpError("FUN_020B20B8", 0x020B20BEu, tmp47); uint tmp48 = ctx.R14; Recomp.IndirectJump(ctx, tmp47); Recomp.TailJump(ctx, tmp48, savedCPSR); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xFF); return; }
                    }
                }
            block_020B20C0:;
                // The loop repeats only when r14 names this lookup block itself.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20C0u, 7, true);
                    // The index is doubled because table entries are halfwords.
                    ctx.R1 = ctx.R0 << 1;
                    // Charges the literal load that supplies the table address.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B20D0u);
                    ctx.R0 = 0x020E23F8u;
                    ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
                    // r0 = 1 shifted left by 8 gives the mask 0x100 applied to the entry.
                    ctx.R0 = 1u;
                    { uint val = ctx.R0 << 8; ctx.C = (ctx.R0 & 0x01000000u) != 0; ctx.R0 = val; }
                    { uint val = ctx.R0 & ctx.R1; ctx.N = (int)val < 0; ctx.Z = val == 0; ctx.R0 = val; }
                    uint v49 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(v49, (v49 & 1) != 0);
                    if ((v49 & 0xFFFFFFFEu) != savedCPSR)
                    {
                        if ((v49 & 0xFFFFFFFEu) == 0x020B20C0u) continue;
                        // Addresses from 0x020B20BA to 0x020B20D3 with no label throw JumpError.
                        if ((v49 & 0xFFFFFFFEu) - 0x020B20BAu < 26u) throw Recomp.JumpError("FUN_020B20B8", 0x020B20CCu, v49);
                        uint lr1 = ctx.R14; Recomp.IndirectJump(ctx, v49); Recomp.TailJump(ctx, lr1, savedCPSR);
                    }
                    break;
                }
                // The return was made through bx r14, so the Thumb bit comes from r14 itself.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xFF);
            }

            /// <summary>
            /// With start r0, length r1 and output pointer r2, scans backward from the last byte
            /// while FUN_020B20B8 accepts each byte, never testing the byte at start, and stores
            /// one past the stop through r2. Example: start 0x1000, length 4; if 0x1003 and 0x1002
            /// pass and 0x1001 fails, 0x1002 is stored; if all pass, the scan stops at 0x1000 and
            /// 0x1001 is stored.
            /// </summary>
            public static void FUN_020B20D4(RecompContext ctx)
            {
                Recomp.NoteEntry(34283732u);
                uint savedCPSR = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B20E2u)) goto block_020B20E2;
                    if (Recomp.TakePendingResume(0x020B20EAu)) goto block_020B20EA;
                    if (Recomp.TakePendingResume(0x020B20ECu)) goto block_020B20EC;
                    if (Recomp.TakePendingResume(0x020B20F6u)) goto resume_after_call_020B20B8;
                    if (Recomp.TakePendingResume(0x020B20FAu)) goto block_020B20FA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20C0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020B20D4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B20D4u); }
                // push {r3-r7, r14}
                { uint v63 = ctx.R13; uint v64 = v63 - 24; Memory.Write32(v64, ctx.R3); Memory.Write32(v64 + 4, ctx.R4); Memory.Write32(v64 + 8, ctx.R5); Memory.Write32(v64 + 12, ctx.R6); Memory.Write32(v64 + 16, ctx.R7); Memory.Write32(v64 + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(v64, 6, true); ctx.R13 = v63 - 24; }
                // r5 keeps the start and r6 the output pointer across the calls.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R2;
                // cmp r1, #0
                { uint tmp56 = ctx.R1; uint imm57 = 0u; uint v58 = tmp56 - imm57; ctx.N = (int)v58 < 0; ctx.Z = v58 == 0; ctx.C = tmp56 >= imm57; ctx.V = (int)((tmp56 ^ imm57) & (tmp56 ^ v58)) < 0; }
                // A zero length skips the scan.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20E2u, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B20C0u, 1, true) + CPUTiming.FetchCycles(0x020B20E0u, 1, true);
                    // Zero length: the start itself is stored.
                    Memory.Write32(ctx.R6, ctx.R5);
                    // pop {r3-r7, pc}
                    { uint sp = ctx.R13; ctx.R3 = Memory.Read32(sp); ctx.R4 = Memory.Read32(sp + 4u); ctx.R5 = Memory.Read32(sp + 8u); ctx.R6 = Memory.Read32(sp + 12u); ctx.R7 = Memory.Read32(sp + 16u); uint tmp40 = Memory.Read32(sp + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false); ctx.R13 = sp + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(tmp40, (tmp40 & 1) != 0); if ((tmp40 & 0xFFFFFFFEu) != savedCPSR) { uint target = tmp40 & 0xFFFFFFFEu; if (target == 0x020B20E2u) goto block_020B20E2; if (target == 0x020B20EAu) goto block_020B20EA; if (target == 0x020B20ECu) goto block_020B20EC; if (target == 0x020B20FAu) goto block_020B20FA; if (target - 0x020B20D6u < 42u) throw Recomp.JumpError("FUN_020B20D4", 0x020B20E0u, tmp40); uint lr1 = ctx.R14; Recomp.IndirectJump(ctx, tmp40); Recomp.TailJump(ctx, lr1, savedCPSR); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp40 << 5) & 0x00000020u), 0xFF); return; }
                }
            block_020B20E2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20E0u, 4, true);
                ctx.R0 = ctx.R1 - 1u;
                // r4 = start + length - 1, the last byte; a length of 1 puts r4 on start, so
                // nothing is tested and start + 1 is stored.
                ctx.R4 = ctx.R5 + ctx.R0;
                // r7 is a zero offset for the byte load.
                ctx.R7 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20ECu, true);
                goto block_020B20EC;
            block_020B20EA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20E0u, 1, true);
                Recomp.NoteBlock(ctx, 0x020B20EAu);
                // Events are checked once per accepted byte.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B20EAu); }
                ctx.R4 = ctx.R4 - 1u;
            block_020B20EC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20E0u, 2, true);
                // cmp r4, r5
                { uint tmp68 = ctx.R4; uint tmp69 = ctx.R5; uint v70 = tmp68 - tmp69; ctx.N = (int)v70 < 0; ctx.Z = v70 == 0; ctx.C = tmp68 >= tmp69; ctx.V = (int)((tmp68 ^ tmp69) & (tmp68 ^ v70)) < 0; }
                // Reaching the start ends the scan before that byte is loaded.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20FAu, true);
                    goto block_020B20FA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20E0u, 3, true);
                // A signed load, so bytes 0x80 to 0xFF reach FUN_020B20B8 as 0xFFFFFF80 and up and
                // are rejected.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20B8u, true); ctx.R14 = 0x020B20F7u; Recomp.PushActiveCall(0x020B20F6u); Funcs.FUN_020B20B8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B20F6u)) return;
            resume_after_call_020B20B8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B20E0u, 2, true);
                // Only Z is derived from the result; the other flags keep the values FUN_020B20B8
                // left.
                ctx.Z = ctx.R0 == 0;
                // An accepted byte moves r4 one byte back and repeats the test.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20EAu, true);
                    goto block_020B20EA;
                }
            block_020B20FA:;
                uint tmp74;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B20E0u, 3, true);
                    // adds r0, r4, #1
                    { uint tmp65 = ctx.R4; uint imm66 = 1u; uint v67 = tmp65 + imm66; ctx.N = (int)v67 < 0; ctx.Z = v67 == 0; ctx.C = v67 < tmp65; ctx.V = (int)((tmp65 ^ v67) & (imm66 ^ v67)) < 0; ctx.R0 = v67; }
                    // Stores r4 + 1, the position just past the last byte tested.
                    Memory.Write32(ctx.R6, ctx.R0);
                    // pop {r3-r7, pc}
                    uint sp = ctx.R13; ctx.R3 = Memory.Read32(sp); ctx.R4 = Memory.Read32(sp + 4u); ctx.R5 = Memory.Read32(sp + 8u); ctx.R6 = Memory.Read32(sp + 12u); ctx.R7 = Memory.Read32(sp + 16u); tmp74 = Memory.Read32(sp + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false); ctx.R13 = sp + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(tmp74, (tmp74 & 1) != 0);
                    // A normal return leaves the loop; other addresses go to a label, to JumpError
                    // for 0x020B20D6 to 0x020B20FF, or to IndirectJump and TailJump.
                    if ((tmp74 & 0xFFFFFFFEu) == savedCPSR) break;
                    uint target = tmp74 & 0xFFFFFFFEu;
                    if (target == 0x020B20E2u) goto block_020B20E2;
                    if (target == 0x020B20EAu) goto block_020B20EA;
                    if (target == 0x020B20ECu) goto block_020B20EC;
                    if (target == 0x020B20FAu) continue;
                    if (target - 0x020B20D6u < 42u) throw Recomp.JumpError("FUN_020B20D4", 0x020B20FEu, tmp74);
                    uint lr1 = ctx.R14; Recomp.IndirectJump(ctx, tmp74); Recomp.TailJump(ctx, lr1, savedCPSR);
                    break;
                }
                // The Thumb bit is taken from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp74 << 5) & 0x00000020u), 0xFF);
            }
        }
    }
}
