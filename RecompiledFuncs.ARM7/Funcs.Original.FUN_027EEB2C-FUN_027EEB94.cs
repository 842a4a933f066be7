/*
 * Recompiled ARM7 routines that run a counted loop, return through a shared register-restoring
 * exit, tail-call a loaded function pointer, and combine the results of many helper calls over one
 * structure. static_2_027EEB0C and FUN_027EEB2C form the loop by calling each other: FUN_027EEB2C
 * tests R4 against a halfword limit at R5+22, and the body calls two helpers, advances R4, R6 and
 * R7, then calls the test again. FUN_027EEB48 is the exit: it pops six words that a caller pushed
 * and returns 1. All routines share the ctx registers, the stack addressed by R13 and the
 * Cyc.Cycles counter, which each block raises and checks against Cyc.NextEvent.
 */
using Arm7 = LibRecomp.ARM7.Recomp;
using Ld = LibRecomp.ARM7.Loads;
using Mem = NTRModern.ARM7.Memory;
using Cyc = NTRModern.ARM7.Scheduler;
using Cp = LibRecomp.ARM7.CPUTiming;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Loop body entered from FUN_027EEB2C when R4 is below the limit. It never returns to
            /// the test directly; it calls FUN_027EEB2C again, so every iteration adds one more
            /// nested C# call.
            /// </summary>
            public static void static_2_027EEB0C(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB0C);
                // A pending resume skips the earlier blocks and restarts just after the call whose
                // return address it names, so registers must already hold what that block expects.
                if (Arm7.HasPendingResume)
                {
                    if (Arm7.TakePendingResume(0x027EEB14)) goto bb_0x027EEB14;
                    if (Arm7.TakePendingResume(0x027EEB20)) goto bb_0x027EEB20;
                }
                // Each block charges its cycle cost first, then runs any scheduler events that are
                // due before its instructions execute.
                Cyc.Cycles += (long)(8);
                Arm7.NoteBlock(ctx, 0x027EEB0C);
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb0c); }
                // First helper takes R6 as its only argument. Its result in R0 becomes the second
                // argument of the next helper.
                ctx.R0 = ctx.R6;
                Cyc.Cycles += (long)(22);
                // R14 and the active-call stack both get the address of the next block, so a
                // resume can land on the matching label.
                ctx.R14 = 0x027eeb14;
                Arm7.PushActiveCall(0x027eeb14);
                Original.FUN_027EB898(ctx);
                Arm7.PopActiveCall();
                // If an unwind is under way and cannot resume here, the rest of this body is
                // abandoned.
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eeb14)) return;
                bb_0x027EEB14:
                Cyc.Cycles += (long)(12);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R7;
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eeb20;
                Arm7.PushActiveCall(0x027eeb20);
                Original.FUN_027EB86C(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eeb20)) return;
                bb_0x027EEB20:
                Cyc.Cycles += (long)(12);
                // R6, R7 and R4 advance together; only R4 is compared against the limit, so R6 and
                // R7 act as cursors that step in lockstep with it.
                ctx.R6 = ctx.R6 + (uint)(1);
                ctx.R7 = ctx.R7 + (uint)(1);
                ctx.R4 = ctx.R4 + (uint)(1);
                // Tail jump to FUN_027EEB2C
                Original.FUN_027EEB2C(ctx);
            }
            /// <summary>
            /// Loop test: reads the limit as a halfword at R5+22 and subtracts it from R4 the way
            /// an ARM CMP sets the flags.
            /// </summary>
            public static void FUN_027EEB2C(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB2C);
                // Bit 0 of R14 marks a Thumb return and is cleared so the address can be compared
                // with jump targets later.
                uint _returnAddress = ctx.R14 & ~1u;
                Cyc.Cycles += (long)(14);
                Arm7.NoteBlock(ctx, 0x027EEB2C);
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb2c); }
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(22));
                { uint _lhs = ctx.R4; uint _rhs = ctx.R0; uint _result = _lhs - _rhs; ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _lhs >= _rhs; ctx.V = (int)((((_lhs ^ _rhs) & (_lhs ^ _result)))) < 0; }
                // C is the unsigned no-borrow flag, so the loop ends once R4 >= limit. With limit
                // 3 and R4 = 3, 3 - 3 leaves C set and control goes to the exit. With R4 = 2 the
                // subtraction borrows, C is clear and the body runs. A limit of 0 exits at once.
                if (ctx.C)
                {
                    Cyc.Cycles += (long)(4);
                    goto bb_0x027EEB40;
                }
                Cyc.Cycles += (long)(22);
                // R14 is captured before the body runs so TailJump gets the value the callee chain
                // may have replaced.
                uint _returnTarget = ctx.R14;
                Original.static_2_027EEB0C(ctx);
                Arm7.TailJump(ctx, _returnTarget, _returnAddress);
                return;
                bb_0x027EEB40:
                Cyc.Cycles += (long)(22);
                uint _returnTarget1 = ctx.R14;
                Original.FUN_027EEB48(ctx);
                Arm7.TailJump(ctx, _returnTarget1, _returnAddress);
                return;
            }
            /// <summary>
            /// Sets R1 to R5+60 and bumps R2 before calling FUN_037FE7E4, then drops into the
            /// shared exit FUN_027EEB48 instead of returning.
            /// </summary>
            public static void static_2_027EEB3C(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB3C);
                Cyc.Cycles += (long)(12);
                Arm7.NoteBlock(ctx, 0x027EEB3C);
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb3c); }
                ctx.R1 = ctx.R5 + (uint)(60);
                ctx.R2 = ctx.R2 + (uint)(1);
                Cyc.Cycles += (long)(4);
                ctx.R14 = 0x027eeb48;
                Arm7.PushActiveCall(0x027eeb48);
                Original.FUN_037FE7E4(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eeb48)) return;
                // Dual-entry tail: FUN_027EEB48 is also a separate function
                Original.FUN_027EEB48(ctx);
            }
            /// <summary>
            /// Shared exit: calls FUN_037F8CA0 with R5 as the second argument, then restores R3
            /// through R7 and R14 from the stack. Every path that reaches it needs a frame of six
            /// words at R13, pushed earlier in that order.
            /// </summary>
            public static void FUN_027EEB48(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB48);
                uint _returnAddress = ctx.R14 & ~1u;
                // A resume at the return point of FUN_037F8CA0 skips the call and goes straight to
                // the restore.
                if (!(Arm7.HasPendingResume && Arm7.TakePendingResume(0x027EEB5C)))
                {
                    Cyc.Cycles += (long)(24);
                    Arm7.NoteBlock(ctx, 0x027EEB48);
                    if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb48); }
                    // The literal at 0x027EEB68 holds a pointer to a pointer. Both are
                    // dereferenced and 392 is added to form the first argument.
                    ctx.R0 = Ld.Word(0x027EEB68);
                    ctx.R1 = ctx.R5;
                    ctx.R0 = Ld.Word(ctx.R0);
                    ctx.R0 = ctx.R0 + (uint)(392);
                    Cyc.Cycles += (long)(4);
                    ctx.R14 = 0x027eeb5c;
                    Arm7.PushActiveCall(0x027eeb5c);
                    Original.FUN_037F8CA0(ctx);
                    Arm7.PopActiveCall();
                    if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eeb5c)) return;
                }
                Cyc.Cycles += (long)(14);
                // The return value is always 1. Below, six words are popped, R13 rises by 24 and
                // control returns through the restored R14. A target inside 0x27EEB4A..0x27EEB67
                // throws, because the unsigned subtraction is below 0x1e only there. Lower
                // addresses wrap to a large value and go to IndirectJump. Bit 0 of R14 then sets
                // the CPSR Thumb bit, bit 5.
                ctx.R0 = (uint)(1);
                { uint _sp = ctx.R13; ctx.R3 = Mem.Read32(_sp); ctx.R4 = Mem.Read32(_sp + 4); ctx.R5 = Mem.Read32(_sp + 8); ctx.R6 = Mem.Read32(_sp + 12); ctx.R7 = Mem.Read32(_sp + 16); ctx.R14 = Mem.Read32(_sp + 20); Cyc.Cycles -= (long)Cp.SequentialSaving(_sp, 6); ctx.R13 = _sp + 24; }
                { uint _jt = ctx.R14; Cyc.Cycles += (long)Cp.JumpCycles(_jt, (_jt & 1) != 0); if ((_jt & ~1u) != _returnAddress) { if ((_jt & ~1u) - 0x27EEB4A < 0x1e) throw Arm7.JumpError("FUN_027EEB48", 0x027eeb64, _jt); uint _retTarget = ctx.R14; Arm7.IndirectJump(ctx, _jt); Arm7.TailJump(ctx, _retTarget, _returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); }
            }
            /// <summary>
            /// Restores the same six-word frame as FUN_027EEB48 but leaves R0 untouched, so the
            /// caller receives whatever R0 already held.
            /// </summary>
            public static void static_2_027EEB60(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB60);
                uint _returnAddress = ctx.R14 & ~1u;
                Cyc.Cycles += (long)(10);
                Arm7.NoteBlock(ctx, 0x027EEB60);
                // Only targets from 0x27EEB62 to 0x27EEB67 are rejected here; 0x27EEB62 + 6 marks
                // the end of the range.
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb60); }
                { uint _sp = ctx.R13; ctx.R3 = Mem.Read32(_sp); ctx.R4 = Mem.Read32(_sp + 4); ctx.R5 = Mem.Read32(_sp + 8); ctx.R6 = Mem.Read32(_sp + 12); ctx.R7 = Mem.Read32(_sp + 16); ctx.R14 = Mem.Read32(_sp + 20); Cyc.Cycles -= (long)Cp.SequentialSaving(_sp, 6); ctx.R13 = _sp + 24; }
                { uint _jt = ctx.R14; Cyc.Cycles += (long)Cp.JumpCycles(_jt, (_jt & 1) != 0); if ((_jt & ~1u) != _returnAddress) { if ((_jt & ~1u) - 0x27EEB62 < 0x6) throw Arm7.JumpError("static_2_027EEB60", 0x027eeb64, _jt); uint _retTarget = ctx.R14; Arm7.IndirectJump(ctx, _jt); Arm7.TailJump(ctx, _retTarget, _returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); }
            }
            /// <summary>
            /// Sets up three arguments and jumps through a function pointer loaded from the literal
            /// at 0x027EEB90. It does not come back here: the callee returns straight to this
            /// routine's caller.
            /// </summary>
            public static void FUN_027EEB6C(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB6C);
                uint _returnAddress = ctx.R14 & ~1u;
                Cyc.Cycles += (long)(38);
                Arm7.NoteBlock(ctx, 0x027EEB6C);
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb6c); }
                // The literal at 0x027EEB8C points to a pointer. The loaded base plus 4 plus 1024,
                // i.e. base + 1028, becomes R1.
                ctx.R1 = Ld.Word(0x027EEB8C);
                ctx.R12 = Ld.Word(0x027EEB90);
                ctx.R1 = Ld.Word(ctx.R1);
                // R0 = 0 and R2 = 32 complete the arguments passed to the jump target.
                ctx.R0 = (uint)(0);
                ctx.R1 = ctx.R1 + (uint)(4);
                ctx.R2 = (uint)(32);
                ctx.R1 = ctx.R1 + (uint)(1024);
                { uint _jt = ctx.R12; Cyc.Cycles += (long)Cp.JumpCycles(_jt, (_jt & 1) != 0); if ((_jt & ~1u) != _returnAddress) { if ((_jt & ~1u) - 0x27EEB6E < 0x1e) throw Arm7.JumpError("FUN_027EEB6C", 0x027eeb88, _jt); uint _retTarget = ctx.R14; Arm7.IndirectJump(ctx, _jt); Arm7.TailJump(ctx, _retTarget, _returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jt & 1u) << 5), 0xFF); }
            }
            /// <summary>
            /// Takes a structure pointer in R0, kept in R5, and a second pointer in R1. It pushes
            /// R3, R4, R5 and R14, so the epilogue must pop exactly four words.
            /// </summary>
            public static void FUN_027EEB94(LibRecomp.RecompContext ctx)
            {
                Arm7.NoteEntry(0x27EEB94);
                uint _returnAddress = ctx.R14 & ~1u;
                // One resume label exists per helper call, plus one for the epilogue. Resuming
                // mid-chain relies on R4 already holding the partial OR.
                if (Arm7.HasPendingResume)
                {
                    if (Arm7.TakePendingResume(0x027EEBC4)) goto bb_0x027EEBC4;
                    if (Arm7.TakePendingResume(0x027EEBD0)) goto bb_0x027EEBD0;
                    if (Arm7.TakePendingResume(0x027EEBDC)) goto bb_0x027EEBDC;
                    if (Arm7.TakePendingResume(0x027EEBE8)) goto bb_0x027EEBE8;
                    if (Arm7.TakePendingResume(0x027EEBF4)) goto bb_0x027EEBF4;
                    if (Arm7.TakePendingResume(0x027EEC00)) goto bb_0x027EEC00;
                    if (Arm7.TakePendingResume(0x027EEC0C)) goto bb_0x027EEC0C;
                    if (Arm7.TakePendingResume(0x027EEC18)) goto bb_0x027EEC18;
                    if (Arm7.TakePendingResume(0x027EEC24)) goto bb_0x027EEC24;
                    if (Arm7.TakePendingResume(0x027EEC30)) goto bb_0x027EEC30;
                    if (Arm7.TakePendingResume(0x027EEC3C)) goto bb_0x027EEC3C;
                    if (Arm7.TakePendingResume(0x027EEC4C)) goto bb_0x027EEC4C;
                    if (Arm7.TakePendingResume(0x027EEC58)) goto bb_0x027EEC58;
                    if (Arm7.TakePendingResume(0x027EEC64)) goto bb_0x027EEC64;
                    if (Arm7.TakePendingResume(0x027EEC70)) goto bb_0x027EEC70;
                    if (Arm7.TakePendingResume(0x027EEC74)) goto bb_0x027EEC74;
                }
                // The first block is charged 74 cycles, more than the later blocks because it
                // covers the push, the loads and the compare.
                Cyc.Cycles += (long)(74);
                Arm7.NoteBlock(ctx, 0x027EEB94);
                if (Cyc.Cycles >= Cyc.NextEvent) { Arm7.HandleEvents(ctx, 0x027eeb94); }
                { uint _sp = ctx.R13 - 16; Mem.Write32(_sp, ctx.R3); Mem.Write32(_sp + 4, ctx.R4); Mem.Write32(_sp + 8, ctx.R5); Mem.Write32(_sp + 12, ctx.R14); Cyc.Cycles -= (long)Cp.SequentialSaving(_sp, 4); ctx.R13 = _sp; }
                // The literal at 0x027EEC7C is a pointer to a pointer.
                ctx.R2 = Ld.Word(0x027EEC7C);
                ctx.R5 = ctx.R0;
                ctx.R0 = (uint)(1);
                // Stores the halfword 1 at R1+2 before anything else, whichever branch follows.
                Mem.Write16(ctx.R1 + (uint)(2), (ushort)(ctx.R0));
                ctx.R1 = Ld.Word(ctx.R2);
                // Reads the halfword at the loaded base + 768 + 76, that is base + 844, and
                // compares it with 16.
                ctx.R1 = ctx.R1 + (uint)(768);
                ctx.R1 = Ld.Halfword(ctx.R1 + (uint)(76));
                { uint _lhs = ctx.R1; uint _rhs = (uint)(16); uint _result = _lhs - _rhs; ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _lhs >= _rhs; ctx.V = (int)((((_lhs ^ _rhs) & (_lhs ^ _result)))) < 0; }
                // When that halfword is not 16, every check is skipped and R0 still holds the 1
                // set above, so the routine returns 1.
                if (!ctx.Z)
                {
                    Cyc.Cycles += (long)(22);
                    goto bb_0x027EEC74;
                }
                Cyc.Cycles += (long)(8);
                // First check receives the address R5+16 rather than a value loaded from it.
                ctx.R0 = ctx.R5 + (uint)(16);
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eebc4;
                Arm7.PushActiveCall(0x027eebc4);
                Original.FUN_027E99B0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eebc4)) return;
                bb_0x027EEBC4:
                Cyc.Cycles += (long)(14);
                // The first result seeds R4. Each later result is ORed in, so any nonzero bit from
                // any check survives to the return value.
                ctx.R4 = ctx.R0;
                // Most checks receive a halfword field of the structure. Offsets 22, 24, 28
                // through 34, 116 through 122, 156 and 158 are loaded this way.
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(22));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eebd0;
                Arm7.PushActiveCall(0x027eebd0);
                Original.FUN_027E9A0C(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eebd0)) return;
                bb_0x027EEBD0:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(24));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eebdc;
                Arm7.PushActiveCall(0x027eebdc);
                Original.FUN_027E9A3C(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eebdc)) return;
                bb_0x027EEBDC:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(28));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eebe8;
                Arm7.PushActiveCall(0x027eebe8);
                Original.FUN_027E9A7C(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eebe8)) return;
                bb_0x027EEBE8:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(30));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eebf4;
                Arm7.PushActiveCall(0x027eebf4);
                Original.FUN_027E9AF8(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eebf4)) return;
                bb_0x027EEBF4:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(32));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec00;
                Arm7.PushActiveCall(0x027eec00);
                Original.FUN_027E9B2C(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec00)) return;
                bb_0x027EEC00:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(34));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec0c;
                Arm7.PushActiveCall(0x027eec0c);
                Original.FUN_027E9BE0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec0c)) return;
                bb_0x027EEC0C:
                Cyc.Cycles += (long)(12);
                ctx.R4 = ctx.R4 | ctx.R0;
                // This check, like the ones taking R5+16 and R5+124, gets a pointer into the
                // structure instead of a loaded halfword.
                ctx.R0 = ctx.R5 + (uint)(36);
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec18;
                Arm7.PushActiveCall(0x027eec18);
                Original.FUN_027E9C04(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec18)) return;
                bb_0x027EEC18:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(116));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec24;
                Arm7.PushActiveCall(0x027eec24);
                Original.FUN_027E9C60(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec24)) return;
                bb_0x027EEC24:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(118));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec30;
                Arm7.PushActiveCall(0x027eec30);
                Original.FUN_027E9C98(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec30)) return;
                bb_0x027EEC30:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(120));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec3c;
                Arm7.PushActiveCall(0x027eec3c);
                Original.FUN_027E9CD0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec3c)) return;
                bb_0x027EEC3C:
                Cyc.Cycles += (long)(18);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(122));
                // This is the only check given an explicit second argument, R1 = 0.
                ctx.R1 = (uint)(0);
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec4c;
                Arm7.PushActiveCall(0x027eec4c);
                Original.FUN_027E9D08(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec4c)) return;
                bb_0x027EEC4C:
                Cyc.Cycles += (long)(12);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = ctx.R5 + (uint)(124);
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec58;
                Arm7.PushActiveCall(0x027eec58);
                Original.FUN_027E9DC0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec58)) return;
                bb_0x027EEC58:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(156));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec64;
                Arm7.PushActiveCall(0x027eec64);
                Original.FUN_027E9DF0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec64)) return;
                bb_0x027EEC64:
                Cyc.Cycles += (long)(14);
                ctx.R4 = ctx.R4 | ctx.R0;
                ctx.R0 = Ld.Halfword(ctx.R5 + (uint)(158));
                Cyc.Cycles += (long)(22);
                ctx.R14 = 0x027eec70;
                Arm7.PushActiveCall(0x027eec70);
                Original.FUN_027E9EB0(ctx);
                Arm7.PopActiveCall();
                if (Arm7.IsUnwinding && !Arm7.TryResumeAt(0x027eec70)) return;
                bb_0x027EEC70:
                Cyc.Cycles += (long)(4);
                // The last result is ORed with the accumulated 14, making R0 the OR of all fifteen
                // results; 0 means every check returned 0.
                ctx.R0 = ctx.R4 | ctx.R0;
                // Shared epilogue for both the skip path and the full chain.
                bb_0x027EEC74:
                while (true)
                {
                    // Each pass pops R3, R4, R5 and R14, raising R13 by 16.
                    Cyc.Cycles += (long)(10);
                    { uint _sp = ctx.R13; ctx.R3 = Mem.Read32(_sp); ctx.R4 = Mem.Read32(_sp + 4); ctx.R5 = Mem.Read32(_sp + 8); ctx.R14 = Mem.Read32(_sp + 12); Cyc.Cycles -= (long)Cp.SequentialSaving(_sp, 4); ctx.R13 = _sp + 16; }
                    uint _jt = ctx.R14;
                    Cyc.Cycles += (long)Cp.JumpCycles(_jt, (_jt & 1) != 0);
                    if ((_jt & ~1u) != _returnAddress)
                    {
                        // If the popped return address is the epilogue itself, the loop pops
                        // another frame and tries again.
                        if ((_jt & ~1u) == 0x27EEC74) continue;
                        // Targets from 0x27EEB96 through 0x27EEC7B are inside this routine and
                        // raise a jump error. Anything else not equal to the entry return address
                        // is dispatched with IndirectJump.
                        if ((_jt & ~1u) - 0x27EEB96 < 0xe6) throw Arm7.JumpError("FUN_027EEB94", 0x027eec78, _jt);
                        uint _retTarget = ctx.R14;
                        Arm7.IndirectJump(ctx, _jt);
                        Arm7.TailJump(ctx, _retTarget, _returnAddress);
                    }
                    break;
                }
                // After a normal return, bit 0 of the restored R14 selects ARM or Thumb state
                // through the CPSR T bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
