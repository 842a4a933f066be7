/*
 * Two routines run ARM Thumb instruction sequences against a shared register context (ctx),
 * charging fetch, jump and memory cycles to Scheduler.Cycles as they go. FUN_0205B278 takes an
 * object base in R0 and a flag in R1. When R1 is nonzero it sets bit 0 of two words in the object,
 * calls FUN_02033A48 twice and then calls FUN_020247D8; when R1 is zero it invokes two function
 * pointers reached through the object and then calls FUN_0202489C. Either way it then walks 17
 * word slots in the object and hands each nonzero slot, with the same flag, to FUN_0205B25C, which
 * makes the same two-way choice for the item at offset 0xc of that slot. Both routines push
 * registers on entry and, on return, compare the popped address with the caller's; if they differ,
 * control jumps within the routine or leaves through IndirectJump and TailJump.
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
            // FUN_0205B25C
            public static void FUN_0205B25C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x205b25c);
                // Caller's return address with the Thumb bit cleared, captured before the BL below
                // overwrites R14; each return path compares the popped address against it to tell
                // a plain return from a jump elsewhere.
                uint ra = ctx.R14 & ~1u;
                // On re-entry during an unwind, a matching pending resume address sends control
                // straight to the label after the interrupted call, skipping the cycle charge and
                // the push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x205b26a)) goto label_0x205b26a;
                    if (Recomp.TakePendingResume(0x205b26c)) goto label_0x205b26c;
                    if (Recomp.TakePendingResume(0x205b274)) goto label_0x205b274;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b240, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 1, true);
                Recomp.NoteBlock(ctx, 0x205b25c);
                // Scheduled events are serviced here, at block start, once the cycle count reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205b25c);
                // Push R3 at SP-8 and the return address at SP-4, then lower SP by 8; the cycles
                // SequentialSaving reports for the two consecutive stores are taken back off the
                // count.
                uint _before_73 = ctx.R13;
                uint _ea_73 = _before_73 - (uint)0x8;
                Memory.Write32(_ea_73, ctx.R3);
                Memory.Write32(_ea_73 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_73, 2, true);
                ctx.R13 = _before_73 - (uint)0x8;
                // Z comes from R1 alone: R1 == 0 takes the indirect-call path at 0x205b26c,
                // otherwise FUN_02033A48 is called with R0+0xc and R1 = 3.
                uint _mov_75 = ctx.R1;
                ctx.Z = _mov_75 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205b26c, true);
                    goto label_0x205b26c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 4, true);
                // R0 becomes R0 + 0xc, e.g. 0x02100000 gives 0x0210000C, the first argument for
                // FUN_02033A48; C marks unsigned wrap, V marks a result whose sign differs from
                // both operands.
                uint _a0_79 = ctx.R0;
                uint _a1_79 = (uint)0xc;
                uint _res_79 = _a0_79 + _a1_79;
                ctx.C = _res_79 < _a0_79;
                ctx.V = (((int)_a0_79 ^ (int)_res_79) & ((int)_a1_79 ^ (int)_res_79)) < 0;
                ctx.R0 = _res_79;
                // MOV r1, #3
                var _movimm_83 = (uint)0x3;
                ctx.N = (int)_movimm_83 < 0;
                ctx.Z = _movimm_83 == 0;
                ctx.R1 = _movimm_83;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033a48, true);
                // BL FUN_02033a48
                ctx.R14 = 0x205b26b;
                // R14 was given the return address with bit 0 set, marking a Thumb return;
                // PushActiveCall and the resume check use the even address, which is also the
                // label below.
                Recomp.PushActiveCall(0x205b26a);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress and this call site is not where it
                // resumes, return at once so the unwind keeps moving up; otherwise fall into the
                // label as a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b26a)) return;
            label_0x205b26a:
                Scheduler.Cycles += (long)1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 1, true);
                // Pop: R3 comes back from SP and the saved return address from SP+4, then SP rises
                // by 8, balancing the push at entry.
                uint _v87 = ctx.R13;
                uint _ea_87 = _v87;
                uint _val_87_3_u32 = Memory.Read32(_ea_87);
                uint _val_87_7_u32 = Memory.Read32(_ea_87 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_87, 2, false);
                ctx.R13 = _v87 + (uint)0x8;
                ctx.R3 = _val_87_3_u32;
                uint t_92 = _val_87_7_u32;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_92, (t_92 & 1u) != 0);
                // A popped address other than the caller's means the stack was rewritten;
                // addresses matching a label in this routine are jumped to directly.
                if ((t_92 & ~1u) != ra)
                {
                    switch (t_92 & ~1u)
                    {
                        case 0x205b26c: goto label_0x205b26c;
                        case 0x205b274: goto label_0x205b274;
                    }
                    // Unsigned subtraction makes this a range test: any target from 0x205b25e to
                    // 0x205b275 lies inside the routine but matches no label and throws, e.g.
                    // 0x205b270 - 0x205b25e = 0x12 < 0x18; addresses below 0x205b25e wrap to huge
                    // values and fall through.
                    if ((t_92 & ~1u) - 0x205b25e < 0x18) throw Recomp.JumpError("FUN_0205B25C", 0x205b26a, t_92);
                    // Any other target runs through IndirectJump, and TailJump continues with the
                    // R14 read before that jump and this routine's return address.
                    uint _v93 = ctx.R14;
                    Recomp.IndirectJump(ctx, t_92);
                    Recomp.TailJump(ctx, _v93, ra);
                }
                // CPSR bit 5 is set from bit 0 of the popped word.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_92 & 0x1u) << 5), 0xFF);
                return;
            // Reached when R1 was zero; this R0 + 0xc also updates N and Z.
            label_0x205b26c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 4, true);
                uint _a0_97 = ctx.R0;
                uint _a1_97 = (uint)0xc;
                uint _res_97 = _a0_97 + _a1_97;
                ctx.N = (int)_res_97 < 0;
                ctx.Z = _res_97 == 0;
                ctx.C = _res_97 < _a0_97;
                ctx.V = (((int)_a0_97 ^ (int)_res_97) & ((int)_a1_97 ^ (int)_res_97)) < 0;
                ctx.R0 = _res_97;
                // LDR r1, [r0, #0x0]
                ctx.R1 = Loads.Word(ctx.R0);
                // LDR r1, [r1, #0x18]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)0x18);
                // The word at R0 is a pointer, and the word 0x18 bytes past where it points is the
                // routine to call; LookupFunc maps that address to a callable, and its bit 0 goes
                // to JumpCycles as the Thumb flag.
                uint _t_102 = ctx.R1;
                ctx.R14 = (uint)0x205b275;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t_102, (_t_102 & 1u) != 0);
                // BLX r1
                ctx.R14 = 0x205b275;
                Recomp.LookupFunc(_t_102).Invoke(ctx);
                // Same unwind rule as after the direct call: return unless this call site is where
                // the unwind resumes.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b274)) return;
            // The pop repeats while the popped address is this label itself, so a frame returning
            // here is popped again; a popped 0x205b26c reruns the indirect-call path instead.
            label_0x205b274:
                uint t_111;
                do
                {
                    Scheduler.Cycles += (long)1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 1, true);
                    uint _v104 = ctx.R13;
                    uint _ea_104 = _v104;
                    uint _val_104_3_u32 = Memory.Read32(_ea_104);
                    uint _val_104_7_u32 = Memory.Read32(_ea_104 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_104, 2, false);
                    ctx.R13 = _v104 + (uint)0x8;
                    ctx.R3 = _val_104_3_u32;
                    t_111 = _val_104_7_u32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_111, (t_111 & 1u) != 0);
                    if ((t_111 & ~1u) == ra) break;
                    switch (t_111 & ~1u)
                    {
                        case 0x205b26c: goto label_0x205b26c;
                    }
                }
                while ((t_111 & ~1u) == 0x205b274);
                if ((t_111 & ~1u) != ra)
                {
                    // Same in-routine range test as the first return path, reported with 0x205b274
                    // as the site.
                    if ((t_111 & ~1u) - 0x205b25e < 0x18) throw Recomp.JumpError("FUN_0205B25C", 0x205b274, t_111);
                    uint _v112 = ctx.R14;
                    Recomp.IndirectJump(ctx, t_111);
                    Recomp.TailJump(ctx, _v112, ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_111 & 0x1u) << 5), 0xFF);
            }

            // FUN_0205B278
            public static void FUN_0205B278(RecompContext ctx)
            {
                Recomp.NoteEntry(0x205b278);
                // Caller's return address without the Thumb bit, captured before any call
                // overwrites R14.
                uint ra = ctx.R14 & ~1u;
                // Each listed address is a label inside this routine; a matching pending resume
                // continues there without repeating the push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x205b29e)) goto label_0x205b29e;
                    if (Recomp.TakePendingResume(0x205b2b6)) goto label_0x205b2b6;
                    if (Recomp.TakePendingResume(0x205b2c0)) goto label_0x205b2c0;
                    if (Recomp.TakePendingResume(0x205b2c2)) goto label_0x205b2c2;
                    if (Recomp.TakePendingResume(0x205b2ca)) goto label_0x205b2ca;
                    if (Recomp.TakePendingResume(0x205b2d6)) goto label_0x205b2d6;
                    if (Recomp.TakePendingResume(0x205b2dc)) goto label_0x205b2dc;
                    if (Recomp.TakePendingResume(0x205b2e2)) goto label_0x205b2e2;
                    if (Recomp.TakePendingResume(0x205b2f2)) goto label_0x205b2f2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b260, 4, true);
                Recomp.NoteBlock(ctx, 0x205b278);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205b278);
                // Push R3–R7 and R14, 24 bytes: R3 at SP-0x18 up to the return address at SP-4,
                // then SP drops by 0x18.
                uint _before_116 = ctx.R13;
                uint _ea_116 = _before_116 - (uint)0x18;
                Memory.Write32(_ea_116, ctx.R3);
                Memory.Write32(_ea_116 + 0x4, ctx.R4);
                Memory.Write32(_ea_116 + 0x8, ctx.R5);
                Memory.Write32(_ea_116 + 0xc, ctx.R6);
                Memory.Write32(_ea_116 + 0x10, ctx.R7);
                Memory.Write32(_ea_116 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_116, 6, true);
                ctx.R13 = _before_116 - (uint)0x18;
                // R4 keeps the object base and R6 the flag for the whole routine, since every call
                // reuses R0 and R1; Z from R1 picks the path.
                ctx.R4 = ctx.R0;
                uint _mov_119 = ctx.R1;
                ctx.Z = _mov_119 == 0;
                ctx.R6 = _mov_119;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205b2c2, true);
                    goto label_0x205b2c2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b280, 15, true);
                // MOV r1, #0xdf
                ctx.R1 = (uint)0xdf;
                // LSL r1, r1, #0x2
                ctx.R1 = ctx.R1 << 2;
                // LDR r2, [r4, r1]
                uint _ea_127 = ctx.R4 + ctx.R1;
                // 0xdf << 2 = 0x37c, so this reads the word at R4 + 0x37c.
                ctx.R2 = (uint)Loads.Word(_ea_127);
                // MOV r0, #0x1
                ctx.R0 = (uint)0x1;
                // BIC r2, r0
                var _op1_129 = ctx.R2;
                // BIC with 1 followed by ORR with R7 = 1 leaves bit 0 set whatever it held: 0x6
                // stays 0x6 after the clear and becomes 0x7.
                var _res_129 = _op1_129 & ~(ctx.R0);
                ctx.R2 = _res_129;
                // MOV r5, #0x77
                ctx.R5 = (uint)0x77;
                // MOV r7, #0x1
                ctx.R7 = (uint)0x1;
                // MOV r0, r2
                ctx.R0 = ctx.R2;
                // ORR r0, r7
                var _op1_133 = ctx.R0;
                var _op2_133 = ctx.R7;
                var _res_133 = _op1_133 | _op2_133;
                ctx.R0 = _res_133;
                // STR r0, [r4, r1]
                uint _ea_134 = ctx.R4 + ctx.R1;
                Memory.Write32(_ea_134, (uint)ctx.R0);
                // LSL r5, r5, #0x2
                ctx.R5 = ctx.R5 << 2;
                // ADD r0, r4, r5
                var _a0_136 = ctx.R4;
                // R5 = 0x77 << 2 = 0x1dc, so R0 = R4 + 0x1dc with R1 = 3 for the first
                // FUN_02033A48 call; R5 and R7 are used again after the call, relying on the
                // callee keeping R4–R7 as the ARM calling convention requires.
                var _a1_136 = ctx.R5;
                var _res_136 = _a0_136 + _a1_136;
                ctx.C = _res_136 < _a0_136;
                ctx.V = (((int)_a0_136 ^ (int)_res_136) & ((int)_a1_136 ^ (int)_res_136)) < 0;
                ctx.R0 = _res_136;
                // MOV r1, #3
                var _movimm_137 = (uint)0x3;
                ctx.N = (int)_movimm_137 < 0;
                ctx.Z = _movimm_137 == 0;
                ctx.R1 = _movimm_137;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033a48, true);
                // BL FUN_02033a48
                ctx.R14 = 0x205b29f;
                Recomp.PushActiveCall(0x205b29e);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b29e)) return;
            label_0x205b29e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b280, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2a0, 11, true);
                // SUB r0, r5, #0x4
                ctx.R0 = ctx.R5 - (uint)0x4;
                // LDR r1, [r4, r0]
                uint _ea_142 = ctx.R4 + ctx.R0;
                // R5 - 4 = 0x1d8, so the word at R4 + 0x1d8 gets bit 0 set the same way, with R7
                // still 1 from before the call.
                ctx.R1 = (uint)Loads.Word(_ea_142);
                // MOV r0, #0x1
                ctx.R0 = (uint)0x1;
                // BIC r1, r0
                var _op1_144 = ctx.R1;
                var _res_144 = _op1_144 & ~(ctx.R0);
                ctx.R1 = _res_144;
                // ORR r1, r7
                var _op1_145 = ctx.R1;
                var _op2_145 = ctx.R7;
                var _res_145 = _op1_145 | _op2_145;
                ctx.R1 = _res_145;
                // SUB r0, r5, #0x4
                ctx.R0 = ctx.R5 - (uint)0x4;
                // STR r1, [r4, r0]
                uint _ea_147 = ctx.R4 + ctx.R0;
                Memory.Write32(_ea_147, (uint)ctx.R1);
                // MOV r0, r4
                ctx.R0 = ctx.R4;
                // ADD r0, #0x38
                var _a0_149 = ctx.R0;
                // R0 = R4 + 0x38 and R1 = 3 for the second FUN_02033A48 call.
                var _a1_149 = (uint)0x38;
                var _res_149 = _a0_149 + _a1_149;
                ctx.C = _res_149 < _a0_149;
                ctx.V = (((int)_a0_149 ^ (int)_res_149) & ((int)_a1_149 ^ (int)_res_149)) < 0;
                ctx.R0 = _res_149;
                // MOV r1, #3
                var _movimm_150 = (uint)0x3;
                ctx.N = (int)_movimm_150 < 0;
                ctx.Z = _movimm_150 == 0;
                ctx.R1 = _movimm_150;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033a48, true);
                // BL FUN_02033a48
                ctx.R14 = 0x205b2b7;
                Recomp.PushActiveCall(0x205b2b6);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2b6)) return;
            label_0x205b2b6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2a0, 5, true);
                // ADD r0, r4, #0x0
                var _a0_153 = ctx.R4;
                // R0 = R4, R1 = 1, R2 = 0 for FUN_020247D8; afterwards control jumps to the slot
                // loop, skipping the R1 == 0 path.
                var _a1_153 = (uint)0x0;
                var _res_153 = _a0_153 + _a1_153;
                ctx.C = _res_153 < _a0_153;
                ctx.V = (((int)_a0_153 ^ (int)_res_153) & ((int)_a1_153 ^ (int)_res_153)) < 0;
                ctx.R0 = _res_153;
                // MOV r1, #0x1
                ctx.R1 = (uint)0x1;
                // MOV r2, #0x0
                var _movimm_155 = (uint)0x0;
                ctx.N = (int)_movimm_155 < 0;
                ctx.Z = _movimm_155 == 0;
                ctx.R2 = _movimm_155;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20247d8, true);
                // BL FUN_020247d8
                ctx.R14 = 0x205b2c1;
                Recomp.PushActiveCall(0x205b2c0);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2c0)) return;
            label_0x205b2c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2c0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205b2dc, true);
                goto label_0x205b2dc;
            // R1 == 0 path; R0 still equals R4 here, so the first indirect call goes through the
            // object at R4 + 0x38 with the same pointer-then-offset-0x18 lookup as FUN_0205B25C.
            label_0x205b2c2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2c0, 4, true);
                uint _a0_159 = ctx.R0;
                uint _a1_159 = (uint)0x38;
                uint _res_159 = _a0_159 + _a1_159;
                ctx.N = (int)_res_159 < 0;
                ctx.Z = _res_159 == 0;
                ctx.C = _res_159 < _a0_159;
                ctx.V = (((int)_a0_159 ^ (int)_res_159) & ((int)_a1_159 ^ (int)_res_159)) < 0;
                ctx.R0 = _res_159;
                // LDR r1, [r0, #0x0]
                ctx.R1 = Loads.Word(ctx.R0);
                // LDR r1, [r1, #0x18]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)0x18);
                // The target is looked up at run time from the loaded address, and its bit 0
                // decides the Thumb flag for jump timing.
                uint _t_163 = ctx.R1;
                ctx.R14 = (uint)0x205b2cb;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t_163, (_t_163 & 1u) != 0);
                // BLX r1
                ctx.R14 = 0x205b2cb;
                Recomp.LookupFunc(_t_163).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2ca)) return;
            label_0x205b2ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2c0, 6, true);
                // MOV r0, #0x77
                ctx.R0 = (uint)0x77;
                // LSL r0, r0, #0x2
                ctx.R0 = ctx.R0 << 2;
                // ADD r0, r4, r0
                var _a0_166 = ctx.R4;
                // Second indirect call, through the object at R4 + 0x1dc (0x77 << 2); R4 is read
                // after the first call, so it must come back unchanged.
                var _a1_166 = ctx.R0;
                var _res_166 = _a0_166 + _a1_166;
                ctx.N = (int)_res_166 < 0;
                ctx.Z = _res_166 == 0;
                ctx.C = _res_166 < _a0_166;
                ctx.V = (((int)_a0_166 ^ (int)_res_166) & ((int)_a1_166 ^ (int)_res_166)) < 0;
                ctx.R0 = _res_166;
                // LDR r1, [r0, #0x0]
                ctx.R1 = Loads.Word(ctx.R0);
                // LDR r1, [r1, #0x18]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)0x18);
                uint _t_170 = ctx.R1;
                ctx.R14 = (uint)0x205b2d7;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t_170, (_t_170 & 1u) != 0);
                // BLX r1
                ctx.R14 = 0x205b2d7;
                Recomp.LookupFunc(_t_170).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2d6)) return;
            label_0x205b2d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2c0, 3, true);
                // ADD r0, r4, #0x0
                var _a0_173 = ctx.R4;
                // R0 = R4 for FUN_0202489C, after which control falls into the slot loop.
                var _a1_173 = (uint)0x0;
                var _res_173 = _a0_173 + _a1_173;
                ctx.N = (int)_res_173 < 0;
                ctx.Z = _res_173 == 0;
                ctx.C = _res_173 < _a0_173;
                ctx.V = (((int)_a0_173 ^ (int)_res_173) & ((int)_a1_173 ^ (int)_res_173)) < 0;
                ctx.R0 = _res_173;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202489c, true);
                // BL FUN_0202489c
                ctx.R14 = 0x205b2dd;
                Recomp.PushActiveCall(0x205b2dc);
                Funcs.FUN_0202489C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2dc)) return;
            label_0x205b2dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2c0, 2, true);
                // R7 = 0xe << 6 = 0x380, the byte offset of the first slot, and R5 is the slot
                // index starting at 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2e0, 1, true);
                // MOV r7, #0xe
                ctx.R7 = (uint)0xe;
                // MOV r5, #0x0
                ctx.R5 = (uint)0x0;
                // LSL r7, r7, #0x6
                ctx.R7 = ctx.R7 << 6;
            // Loop head: NoteBlock and the event check run on every pass, so scheduled events can
            // fire during the walk.
            label_0x205b2e2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2e0, 5, true);
                Recomp.NoteBlock(ctx, 0x205b2e2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205b2e2);
                // LSL r0, r5, #0x2
                ctx.R0 = ctx.R5 << 2;
                // ADD r0, r4, r0
                ctx.R0 = ctx.R4 + ctx.R0;
                // LDR r0, [r0, r7]
                uint _ea_180 = ctx.R0 + ctx.R7;
                // Slot address is R4 + R5*4 + 0x380, e.g. R5 = 2 reads R4 + 0x388; the loaded
                // value replaces R0 and becomes FUN_0205B25C's first argument, and a zero slot is
                // skipped.
                ctx.R0 = (uint)Loads.Word(_ea_180);
                uint _set_180 = ctx.R0;
                // CMP r0, #0x0
                ctx.Z = _set_180 == 0;
                // BEQ
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205b2f2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2e0, 3, true);
                    // ADD r1, r6, #0x0
                    var _a0_185 = ctx.R6;
                    // R1 = R6, so every nonzero slot is handled with the flag this routine
                    // received.
                    var _a1_185 = (uint)0x0;
                    var _res_185 = _a0_185 + _a1_185;
                    ctx.N = (int)_res_185 < 0;
                    ctx.Z = _res_185 == 0;
                    ctx.C = _res_185 < _a0_185;
                    ctx.V = (((int)_a0_185 ^ (int)_res_185) & ((int)_a1_185 ^ (int)_res_185)) < 0;
                    ctx.R1 = _res_185;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205b25c, true);
                    // BL FUN_0205b25c
                    ctx.R14 = 0x205b2f3;
                    Recomp.PushActiveCall(0x205b2f2);
                    Funcs.FUN_0205B25C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205b2f2)) return;
                }
            // The increment and compare sit inside the do loop so that a popped return address
            // equal to 0x205b2f2 reruns them.
            label_0x205b2f2:
                uint t_196;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2e0, 3, true);
                    // ADD r5, #0x1
                    var _a0_187 = ctx.R5;
                    var _a1_187 = (uint)0x1;
                    var _res_187 = _a0_187 + _a1_187;
                    ctx.R5 = _res_187;
                    // CMP r5, #0x11
                    var _op1_189 = ctx.R5;
                    var _op2_189 = (uint)0x11;
                    // Signed compare with 0x11: BLT loops while R5 < 17, so slots 0 to 16 are
                    // visited (offsets 0x380 to 0x3c0); at R5 = 17 the result is 0, N and V are
                    // both false, and the loop ends.
                    var _res_189 = _op1_189 - _op2_189;
                    ctx.N = (int)_res_189 < 0;
                    ctx.Z = _res_189 == 0;
                    ctx.C = _op1_189 >= _op2_189;
                    ctx.V = (((int)_op1_189 ^ (int)_op2_189) & ((int)_op1_189 ^ (int)_res_189)) < 0;
                    // BLT
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x205b2e2, true);
                        goto label_0x205b2e2;
                    }
                    Scheduler.Cycles += (long)1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205b2e0, 1, true);
                    // Pop R3–R7 and the return address from SP+0x14, then SP rises by 0x18,
                    // balancing the entry push.
                    uint _v191 = ctx.R13;
                    uint _ea_191 = _v191;
                    uint _val_191_3_u32 = Memory.Read32(_ea_191);
                    uint _val_191_7_u32 = Memory.Read32(_ea_191 + 4);
                    uint _val_191_11_u32 = Memory.Read32(_ea_191 + 8);
                    uint _val_191_15_u32 = Memory.Read32(_ea_191 + 12);
                    uint _val_191_19_u32 = Memory.Read32(_ea_191 + 16);
                    uint _val_191_23_u32 = Memory.Read32(_ea_191 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_191, 6, false);
                    ctx.R13 = _v191 + (uint)0x18;
                    ctx.R3 = _val_191_3_u32;
                    ctx.R4 = _val_191_7_u32;
                    ctx.R5 = _val_191_11_u32;
                    ctx.R6 = _val_191_15_u32;
                    ctx.R7 = _val_191_19_u32;
                    t_196 = _val_191_23_u32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_196, (t_196 & 1u) != 0);
                    if ((t_196 & ~1u) == ra) break;
                    // A popped address matching a label here is jumped to directly; 0x205b2f2
                    // repeats the loop body above.
                    switch (t_196 & ~1u)
                    {
                        case 0x205b2c2: goto label_0x205b2c2;
                        case 0x205b2ca: goto label_0x205b2ca;
                        case 0x205b2d6: goto label_0x205b2d6;
                        case 0x205b2dc: goto label_0x205b2dc;
                        case 0x205b2e2: goto label_0x205b2e2;
                    }
                }
                while ((t_196 & ~1u) == 0x205b2f2);
                if ((t_196 & ~1u) != ra)
                {
                    // Targets from 0x205b27a to 0x205b2f9 lie inside this routine and match no
                    // label, so they throw with 0x205b2f8 as the site; anything else leaves
                    // through IndirectJump and TailJump.
                    if ((t_196 & ~1u) - 0x205b27a < 0x80) throw Recomp.JumpError("FUN_0205B278", 0x205b2f8, t_196);
                    uint _v197 = ctx.R14;
                    Recomp.IndirectJump(ctx, t_196);
                    Recomp.TailJump(ctx, _v197, ra);
                }
                // Plain return: as in FUN_0205B25C, the Thumb bit follows bit 0 of the popped
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_196 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
